/*
 * Response under the "response" root that extends Ack with one place plus its region and country,
 * the country reusing the DestinationRegion type.
 */
using Enterprise.ServiceModel;
using Enterprise.Serialization;


namespace Bank.Online.WesternUnion {
[DataRootAttribute("response")]
public class DestinationPlaceResponse : Ack {
  
  /// <summary>
  /// Order values 0, 1 and 2 fix place, region, country as the serialized sequence.
  /// </summary>
  [DataProperty("place", DataSetType.Key, default(DataSetType), Order = 0)]
  public DestinationPlace Place {
    get;
    set;
  }
  
  [DataProperty("region", DataSetType.Key, default(DataSetType), Order = 1)]
  public DestinationRegion Region {
    get;
    set;
  }
  
  [DataProperty("country", DataSetType.Key, default(DataSetType), Order = 2)]
  public DestinationRegion Country {
    get;
    set;
  }
}}
