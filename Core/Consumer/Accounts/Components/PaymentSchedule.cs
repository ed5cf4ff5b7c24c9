using Enterprise.Serialization;

namespace Core.Consumer.Accounts.Components
{
	/// <summary>
	/// <seealso cref="IFinancialAccount.Payments"/>
	/// </summary>
	[DataRoot("payment_schedule")]
	public partial class PaymentSchedule : IFinancialAccountComponent
	{
		private int? _paymentsMade = null;
		private int? _totalPayments = null;
		private PaymentOccurrence _next = null;
		private PaymentOccurrence _latePayment = null;
		private PaymentOccurrence _pastDue = null;
		private PaymentOccurrence _last = null;
		private PaymentOccurrence _payOff = null;

		/// <summary>
		/// The number of payments made on the loan from inception. <seealso cref="IFinancialAccount.Payments"/>
		/// </summary>
		[DataProperty("payments_made", DataSetType.Outgoing, DataSetType.Xml)]
		public int? PaymentsMade { get { return _paymentsMade; } set { _paymentsMade = value; } }

		/// <summary>
		/// Calculated number of payments total over the life of the loan. <seealso cref="IFinancialAccount.Payments"/>
		/// </summary>
		[DataProperty("payments_total", DataSetType.Outgoing, DataSetType.Xml)]
		public int? TotalPayments { get { return _totalPayments; } set { _totalPayments = value; } }

		/// <summary>
		/// The upcoming payment date and amount. <seealso cref="IFinancialAccount.Payments"/>
		/// </summary>
		[DataProperty("next_payment", DataSetType.Outgoing, DataSetType.Xml)]
		public PaymentOccurrence NextPayment { set { } }

		/// <summary>
		/// The upcoming payment date and amount if a late charge will be assessed. <seealso cref="IFinancialAccount.Payments"/>
		/// </summary>
		[DataProperty("late_charge", DataSetType.Outgoing, DataSetType.Xml)]
		public PaymentOccurrence LateCharge { set { } }

		/// <summary>
		/// The date and amount if the loan is past due. <seealso cref="IFinancialAccount.Payments"/>
		/// </summary>
		[DataProperty("past_due", DataSetType.Outgoing, DataSetType.Xml)]
		public PaymentOccurrence PastDue { get { return _pastDue; } set { _pastDue = value; } }

		/// <summary>
		/// The last payment date and the amount. <seealso cref="IFinancialAccount.Payments"/>
		/// </summary>
		[DataProperty("last_payment", DataSetType.Outgoing, DataSetType.Xml)]
		public PaymentOccurrence LastPayment { set { } }

		/// <summary>
		/// The pay-off date and amount. <seealso cref="IFinancialAccount.Payments"/>
		/// </summary>
		[DataProperty("pay_off", DataSetType.Outgoing, DataSetType.Xml)]
		public PaymentOccurrence PayOff { get { return _payOff; } set { _payOff = value; } }
	}
}
