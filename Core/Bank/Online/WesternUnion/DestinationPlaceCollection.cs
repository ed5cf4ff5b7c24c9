/*
 * A List of DestinationPlace serialized under the "places" root; its three constructors only
 * forward to List, so a negative capacity or a null source sequence fails as List does.
 */
using System.Collections.Generic;
using Enterprise.Serialization;


namespace Bank.Online.WesternUnion {
[DataRootAttribute("places")]
public class DestinationPlaceCollection : List<DestinationPlace> {
  
  public DestinationPlaceCollection() {
    /* Does nothing. */
  }  
  
  public DestinationPlaceCollection(int capacity)
    : base(capacity) {
    /* Does nothing. */
  }
  
  public DestinationPlaceCollection(IEnumerable<DestinationPlace> collection)
    : base(collection) {
    /* Does nothing. */
  }
}}
