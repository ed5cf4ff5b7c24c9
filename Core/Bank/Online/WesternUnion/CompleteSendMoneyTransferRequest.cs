/*
 * Request under root "request" holding only a nonce attribute, which callers can set but not read.
 */
using Enterprise.ServiceModel;
using Enterprise.Serialization;

namespace Bank.Online.WesternUnion
{
	[DataRoot("request")]
	public class CompleteSendMoneyTransferRequest 
    {
		[DataAttribute("nonce", DataSetType.All)]
		public string Nonce { set; private get; }
	}
}
