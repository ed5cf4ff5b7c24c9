/*
 * Wraps a single Payee as the result of an Ack-derived response. The payee is held under the name
 * "result" and can be assigned only within this assembly or by subclasses.
 */
using Enterprise.ServiceModel;
using Enterprise.Serialization;

namespace Bank.Online.BillPay
{
	//-----------------------------------------------------------------------------------------------------------------
	///	<summary>Contains the definition for a payee</summary> 
	//-----------------------------------------------------------------------------------------------------------------
	[DataRoot("response")]
	public class PayeeResponse : Ack
	{
		private Payee _payee;
		[DataProperty("result", DataSetType.Read, default(DataSetType))]
		public Payee Result
		{
			get { return _payee; }
			protected internal set { _payee = value; }
		}
	}
}
