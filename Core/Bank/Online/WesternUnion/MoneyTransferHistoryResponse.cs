/*
 * Response that extends Ack with the criteria it answered, an available count and the transfers
 * found.
 */
using Enterprise.ServiceModel;
using Enterprise.Serialization;


namespace Bank.Online.WesternUnion {
[DataRootAttribute("response")]
public class MoneyTransferHistoryResponse : Ack {
  
  /// <summary>
  /// Criteria and Available have internal setters, so only code in this assembly can fill them,
  /// whereas MoneyTransfers is publicly settable.
  /// </summary>
  [DataProperty("criteria", DataSetType.Key, default(DataSetType))]
  public MoneyTransferHistoryRequest Criteria {
    get;
    internal set;
  }
  
  [DataAttribute("available", DataSetType.Key)]
  public int? Available {
    get;
    internal set;
  }
  
  [DataProperty("money_transfers", DataSetType.Key, default(DataSetType))]
  public MoneyTransferCollection MoneyTransfers {
    get;
    set;
  }
}}
