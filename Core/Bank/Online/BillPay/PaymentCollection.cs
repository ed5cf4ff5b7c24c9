using System.Collections.Generic;
using Enterprise.Serialization;

namespace Bank.Online.BillPay
{
	//-----------------------------------------------------------------------------------------------------------------
	/// <summary>
	/// A collection of Payments
	/// </summary>
	//-----------------------------------------------------------------------------------------------------------------
	[DataRoot("payments")]
	public class PaymentCollection : List<Payment>
	{
		//-----------------------------------------------------------------------------------------------------------------
		public PaymentCollection() : base() { }

		//-----------------------------------------------------------------------------------------------------------------
		public PaymentCollection(int capacity) : base(capacity) { }

		//-----------------------------------------------------------------------------------------------------------------
		public PaymentCollection(IEnumerable<Payment> collection) : base(collection) { }
	}
}
