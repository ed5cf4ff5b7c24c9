/*
 * Describes a destination place by adding money-transfer constraints to the inherited place
 * details.
 */
using Enterprise.Serialization;
using Bank.Online.Geography;


namespace Bank.Online.WesternUnion {
[DataRootAttribute("place")]
public partial class DestinationPlace : PlaceDetail {
  
  [DataProperty("constraints", DataSetType.Key, default(DataSetType))]
  public MoneyTransferConstraints Constraints {
    get; 
    set; 
  }
}}
