/*
 * A List of DestinationRegion serialized under the "regions" root, also used to carry countries;
 * the constructors add nothing to List's own empty, capacity and copy forms.
 */
using System.Collections.Generic;
using Enterprise.Serialization;


namespace Bank.Online.WesternUnion {
[DataRootAttribute("regions")]
public class DestinationRegionCollection : List<DestinationRegion> {
  
  public DestinationRegionCollection() {
    /* Does nothing. */
  }  
  
  public DestinationRegionCollection(int capacity)
    : base(capacity) {
    /* Does nothing. */
  }
  
  public DestinationRegionCollection(IEnumerable<DestinationRegion> collection)
    : base(collection) {
    /* Does nothing. */
  }  
}}
