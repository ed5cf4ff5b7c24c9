/*
 * A List of MoneyTransfer entries that may be any derived type; unlike the other collections it
 * carries no DataRootAttribute, and its constructors only forward to List.
 */
using System.Collections.Generic;


namespace Bank.Online.WesternUnion {
public class MoneyTransferCollection : List<MoneyTransfer> {
  
  public MoneyTransferCollection() {
    /* Does nothing. */
  }  
  
  public MoneyTransferCollection(int capacity)
    : base(capacity) {
    /* Does nothing. */
  }
  
  public MoneyTransferCollection(IEnumerable<MoneyTransfer> collection)
    : base(collection) {
    /* Does nothing. */
  }  
}}
