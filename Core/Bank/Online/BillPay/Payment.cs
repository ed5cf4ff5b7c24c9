/*
 * Describes one bill payment: the Payee it goes to, the funding account reference, amount, payment
 * type, processing date, delivery date, status, memo and confirmation number. It nests a full
 * Payee object, so the payee's cut-off time, lead days and memo flag travel with each payment.
 * Setters are protected internal, which leaves the object read-only outside this assembly and its
 * subclasses.
 */
using System;
using Enterprise;
using Enterprise.Serialization;
using Bank.Online.Accounts;

namespace Bank.Online.BillPay
{
	[DataRoot("payment")]
	public class Payment
	{
		#region Id
		private string _id;
		[DataAttribute("id", DataSetType.Read)]
		public string Id
			//-----------------------------------------------------------------------------------------------------------------
			{ get { return _id; } protected internal set { _id = value; } }
		#endregion
		#region Payee
		/// <summary>
		/// This holds a complete Payee rather than an ID, so the payee's HasMemo flag is reachable
		/// alongside the Memo field below.
		/// </summary>
		private Payee _payee;
		[DataProperty("payee", DataSetType.Read, default(DataSetType))]
		public Payee Payee
			//-----------------------------------------------------------------------------------------------------------------
			{ get { return _payee; } protected internal set { _payee = value; } }
		#endregion
		#region Account
		private BankAccountReference _account;
		[DataProperty("account", DataSetType.Read, default(DataSetType))]
		public BankAccountReference Account
			//-----------------------------------------------------------------------------------------------------------------
			{ get { return _account; } protected internal set { _account = value; } }
		#endregion
		#region Amount
		/// <summary>
		/// This decimal defaults to 0 when not supplied, and nothing here checks its sign or scale.
		/// </summary>
		private decimal _amount;
		[DataAttribute("amount", DataSetType.Read)]
		public decimal Amount
			//-----------------------------------------------------------------------------------------------------------------
			{ get { return _amount; } protected internal set { _amount = value; } }
		#endregion
		#region Type
		private Enum<PaymentType> _type;
		[DataAttribute("type", DataSetType.Read)]
		public Enum<PaymentType> Type
			//-----------------------------------------------------------------------------------------------------------------
			{ get { return _type; } protected internal set { _type = value; } }
		#endregion
		#region Date
		/// <summary>
		/// This is non-nullable, so an unset processing date reads as DateTime.MinValue. The
		/// backing field is named for the day the payment is processed.
		/// </summary>
		private DateTime _processOn;
		[DataAttribute("date", DataSetType.Read)]
		public DateTime Date
			//-----------------------------------------------------------------------------------------------------------------
			{ get { return _processOn; } protected internal set { _processOn = value; } }
		#endregion
		#region DeliverBy
		/// <summary>
		/// The value is stored as given. This class does no calculation from the current time or
		/// from the payee's CutOffTimeUTC and LeadDays, so the value is only as current as whatever
		/// assigned it.
		/// </summary>
		private DateTime _deliver_by;
		///	<summary>
		///	The delivery time frame based on the current time and cut off time for this payee.
		///	</summary>
		[DataAttribute("deliver_by", DataSetType.Read)]
		public DateTime DeliverBy
			//-----------------------------------------------------------------------------------------------------------------
			{ get { return _deliver_by; } protected internal set { _deliver_by = value; } }
		#endregion
		#region Status
		private PaymentStatus _status;
		[DataProperty("status", DataSetType.Read, default(DataSetType))]
		public PaymentStatus Status
			//-----------------------------------------------------------------------------------------------------------------
			{ get { return _status; } protected internal set { _status = value; } }
		#endregion
		#region Memo
		private string _memo;
		[DataAttribute("memo", DataSetType.Read)]
		public string Memo
			//-----------------------------------------------------------------------------------------------------------------
			{ get { return _memo; } protected internal set { _memo = value; } }
		#endregion
		#region ConfirmationNumber
		/// <summary>
		/// This is null until assigned, so a payment with no confirmation number yet reads as null.
		/// </summary>
		private string _confirmationNumber;
		[DataAttribute("confirmation_number", DataSetType.Read)]
		public string ConfirmationNumber
			//-----------------------------------------------------------------------------------------------------------------
			{ get { return _confirmationNumber; } protected internal set { _confirmationNumber = value; } }
		#endregion
	}
}
