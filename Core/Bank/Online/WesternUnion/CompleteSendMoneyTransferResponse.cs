/*
 * Response under root "response" that reuses SendMoneyTransferResponse unchanged; the constructor
 * just calls the base one.
 */
using Enterprise.ServiceModel;
using Enterprise.Serialization;

namespace Bank.Online.WesternUnion
{
	[DataRoot("response")]
	public class CompleteSendMoneyTransferResponse : SendMoneyTransferResponse
	{
		public CompleteSendMoneyTransferResponse() : base() { }
	}
}
