using System.Collections.Generic;
using Enterprise.Serialization;

namespace Bank.Online.BillPay
{
	//-----------------------------------------------------------------------------------------------------------------
	/// <summary>
	/// A collection of Payees
	/// </summary>
	//-----------------------------------------------------------------------------------------------------------------
	[DataRoot("payees")]
	public class PayeeCollection : List<Payee>
	{
		//-----------------------------------------------------------------------------------------------------------------
		public PayeeCollection() : base() { }

		//-----------------------------------------------------------------------------------------------------------------
		public PayeeCollection(int capacity) : base(capacity) { }

		//-----------------------------------------------------------------------------------------------------------------
		public PayeeCollection(IEnumerable<Payee> collection) : base(collection) { }
	}
}
