/*
 * Describes the result of a payment search: a response that extends Ack and carries both the
 * criteria used and the matching payments. The criteria are a list of PaymentStatusType values.
 * Both classes share the serialization root name "response". The response's setters are protected
 * internal, so outside code can only read what this assembly or a derived type filled in.
 */
using Enterprise;
using Enterprise.Serialization;
using Enterprise.ServiceModel;

namespace Bank.Online.BillPay
{
	[DataRoot("response")]
	public class PaymentSearchCriteria
	{
		/// <summary>
		/// Left null unless assigned, since no empty list is created here.
		/// </summary>
		private PaymentStatusTypeCollection _statuses;
		[DataProperty("statuses", DataSetType.Read, default(DataSetType))]
		public PaymentStatusTypeCollection Statuses
		{
			get { return _statuses; }
			set { _statuses = value; }
		}
	}

	//-----------------------------------------------------------------------------------------------------------------
	///	<summary>
	///	Contains the Payment Definitions found on file.
	///	</summary> 
	//-----------------------------------------------------------------------------------------------------------------
	[DataRoot("response")]
	public class PaymentSearchResponse : Ack
	{
		#region Criteria
		private PaymentSearchCriteria _criteria;
		[DataProperty("criteria", DataSetType.Read, default(DataSetType))]
		public PaymentSearchCriteria Criteria
			//-----------------------------------------------------------------------------------------------------------------
			{ get { return _criteria; } protected internal set { _criteria = value; } }
		#endregion
		#region Payments
		private PaymentCollection _payments;
		[DataProperty("payments", DataSetType.Read, default(DataSetType))]
		public PaymentCollection Payments
			//-----------------------------------------------------------------------------------------------------------------
			{ get { return _payments; } protected internal set { _payments = value; } }
		#endregion
	}
}
