/*
 * Pairs the criteria of a payee search with the payees it found, in one Ack-derived response.
 */
using Enterprise.Serialization;
using Enterprise.ServiceModel;

namespace Bank.Online.BillPay
{
	/// <summary>
	/// This class declares no members, so an instance holds no search values of its own.
	/// </summary>
	public class PayeeSearchCriteria
	{
		public PayeeSearchCriteria() { }
	}

	[DataRoot("response")]
	public class PayeeSearchResponse : Ack
	{
		#region Criteria
		private PayeeSearchCriteria _criteria;
		[DataProperty("criteria", DataSetType.Read, default(DataSetType))]
		public PayeeSearchCriteria Criteria
			//-----------------------------------------------------------------------------------------------------------------
			{ get { return _criteria; } protected internal set { _criteria = value; } }
		#endregion
		#region Payees
		/// <summary>
		/// This is null until assigned, so a null collection and an empty PayeeCollection are
		/// distinct states that callers must check separately.
		/// </summary>
		private PayeeCollection _payees;
		[DataProperty("payees", DataSetType.Read, default(DataSetType))]
		public PayeeCollection Payees
			//-----------------------------------------------------------------------------------------------------------------
			{ get { return _payees; } protected internal set { _payees = value; } }
		#endregion
	}
}
