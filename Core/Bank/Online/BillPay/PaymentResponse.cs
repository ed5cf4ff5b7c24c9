/*
 * Wraps a single Payment as the result of an Ack-derived response, held under the name "result".
 */
using Enterprise.ServiceModel;
using Enterprise.Serialization;

namespace Bank.Online.BillPay
{
	[DataRoot("response")]
	public class PaymentResponse : Ack
	{
		private Payment _payment;
		[DataProperty("result", DataSetType.Read, default(DataSetType))]
		public Payment Result
		{
			get { return _payment; }
			protected internal set { _payment = value; }
		}
	}
}
