/*
 * Response that extends the acknowledgement with one destination region and collections of its
 * subregions and places, each read and written under its own serialization key.
 */
using Enterprise.ServiceModel;
using Enterprise.Serialization;


namespace Bank.Online.WesternUnion {
[DataRootAttribute("response")]
public partial class DestinationRegionResponse : Ack {
  
  [DataProperty("region", DataSetType.Key, default(DataSetType))]
  public DestinationRegion Region {
    get;
    set;
  }
  
  [DataProperty("subregions", DataSetType.Key, default(DataSetType))]
  public DestinationRegionCollection Subregions {
    get;
    set;
  }
  
  [DataProperty("places", DataSetType.Key, default(DataSetType))]
  public DestinationPlaceCollection Places {
    get;
    set;
  }
}}
