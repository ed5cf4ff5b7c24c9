/*
 * Pairs a payment status name with its PaymentStatusType. Also provides a serializable list type
 * of PaymentStatusType values under the root name "statuses", which PaymentSearchCriteria uses for
 * its status filter.
 */
using System.Collections.Generic;
using Enterprise;
using Enterprise.Serialization;

namespace Bank.Online.BillPay
{
	//-----------------------------------------------------------------------------------------------------------------
	///	<summary>A read only structure of the possible payment statuses</summary> 
	//-----------------------------------------------------------------------------------------------------------------
	[DataRoot("status")]
	public class PaymentStatus
	{
		private string _name;
		[DataAttribute("name", DataSetType.Read)]
		public string Name
		{
			get { return _name; }
			set { _name = value; }
		}

		private PaymentStatusType _type;
		[DataAttribute("type", DataSetType.Read)]
		public PaymentStatusType Type
		{
			get { return _type; }
			set { _type = value; }
		}
	}

	/// <summary>
	/// Adds nothing to List&lt;PaymentStatusType&gt; beyond the root name. The constructors pass
	/// straight to the base, so a negative capacity throws ArgumentOutOfRangeException and a null
	/// source collection throws ArgumentNullException. A given collection is copied in its
	/// enumeration order.
	/// </summary>
	[DataRoot("statuses")]
	public class PaymentStatusTypeCollection : List<PaymentStatusType>
	{
		//-----------------------------------------------------------------------------------------------------------------
		public PaymentStatusTypeCollection() : base() { }

		//-----------------------------------------------------------------------------------------------------------------
		public PaymentStatusTypeCollection(int capacity) : base(capacity) { }

		//-----------------------------------------------------------------------------------------------------------------
		public PaymentStatusTypeCollection(IEnumerable<PaymentStatusType> collection) : base(collection) { }
	}
}
