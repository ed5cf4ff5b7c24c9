/*
 * Response under root "response" that adds nothing to ReceiveMoneyTransferResponse; its
 * constructor only calls the base one.
 */
using Enterprise.ServiceModel;
using Enterprise.Serialization;

namespace Bank.Online.WesternUnion
{
	[DataRoot("response")]
	public class CompleteReceiveMoneyTransferResponse : ReceiveMoneyTransferResponse
	{
        public CompleteReceiveMoneyTransferResponse() : base() { }
	}
}
