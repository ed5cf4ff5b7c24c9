/*
 * Request under root "request" carrying one SecurityToken as its sequence, which callers can set
 * but not read.
 */
using Enterprise.ServiceModel;
using Enterprise.Serialization;
using Enterprise.Security;

namespace Bank.Online.WesternUnion
{
	[DataRoot("request")]
	public class CompleteReceiveMoneyTransferRequest 
    {
		[DataProperty("sequence", DataSetType.All, DataSetType.Response)]
		public SecurityToken Sequence { set; private get; }
	}
}
