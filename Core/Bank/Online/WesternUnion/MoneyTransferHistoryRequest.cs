/*
 * Query criteria for a transfer history: Start is always present as an int and defaults to 0,
 * while Show, From and Thru are nullable and stay null when not set.
 */
using System;
using Enterprise.Serialization;


namespace Bank.Online.WesternUnion {
[DataRootAttribute("request")]
public class MoneyTransferHistoryRequest {
  
  [DataAttribute("start", DataSetType.Key)]
  public int Start {
    get;
    set;
  }
  
  [DataAttribute("show", DataSetType.Key)]
  public int? Show {
    get;
    set;
  }

  [DataAttribute("from", DataSetType.Key)]
  public DateTime? From {
    get;
    set;
  }
  
  [DataAttribute("thru", DataSetType.Key)]
  public DateTime? Thru {
    get;
    set;
  }
}}
