/*
 * Response that extends ProtectedSystemResponse from the security namespace with the receiver as a
 * Person.
 */
using Enterprise.Serialization;
using Bank.Online.Security;


namespace Bank.Online.WesternUnion {
[DataRootAttribute("response")]
public class ManageReceiverResponse : ProtectedSystemResponse {
    
  [DataProperty("receiver", DataSetType.Key, default(DataSetType))]
  public Person Receiver {
    get;
    set;
  }
}}
