/*
 * Abstract base for a money transfer with id, status and completion time, so collections can hold
 * only derived types.
 */
using System;
using Enterprise.Serialization;


namespace Bank.Online.WesternUnion {
[DataRootAttribute("money_transfer")]
public abstract class MoneyTransfer {
  
  [DataAttribute("id", DataSetType.Key)]
  public string Id {
    get;
    set;
  }
  
  [DataAttribute("status", DataSetType.Key)]
  public MoneyTransferStatus Status {
    get;
    set;
  }

  /// <summary>
  /// Non-nullable, so an unset value stays DateTime.MinValue.
  /// </summary>
  [DataAttribute("completed", DataSetType.Key)]
  public DateTime Completed {
    get;
    set;
  }
}}
