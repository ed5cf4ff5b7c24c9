/*
 * Response under root "response" that takes every member from ReceiveMoneyResponse and adds none.
 */
using Enterprise.ServiceModel;

namespace Bank.Online.WesternUnion
{
	using Enterprise.Serialization;

	[DataRoot("response")]
	public class CompleteReceiveResponse : ReceiveMoneyResponse 
    {
        public CompleteReceiveResponse() : base() { }
	}
}
