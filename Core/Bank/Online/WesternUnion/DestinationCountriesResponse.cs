/*
 * Response under the "response" root that extends Ack with the list of destination countries, each
 * held as a DestinationRegion.
 */
using Enterprise.ServiceModel;
using Enterprise.Serialization;


namespace Bank.Online.WesternUnion {
[DataRootAttribute("response")]
public class DestinationCountriesResponse : Ack {
  
  [DataProperty("countries", DataSetType.Key, default(DataSetType))]
  public DestinationRegionCollection Countries {
    get;
    set;
  }
}}
