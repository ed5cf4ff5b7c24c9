using Enterprise.Serialization;
using System;

namespace Core.Consumer.Accounts.Components
{
	/// <summary>
	/// <seealso cref="IFinancialAccount.Payments"/>
	/// </summary>
	[DataRoot("payment")]
	public partial class PaymentOccurrence : IFinancialAccountComponent
	{
		private DateTime? _date = null;
		private decimal? _amount = null;

		/// <summary>
		/// Sets the future date of an event involving the account balance.
		/// </summary>
		[DataProperty("date", DataSetType.Outgoing, DataSetType.Xml)]
		public DateTime? Date { get { return _date; } set { _date = value; } }

		/// <summary>
		/// Sets the amount required to fulfill the action, financial or otherwise, at the prescribed date.
		/// </summary>
		[DataProperty("amount", DataSetType.Outgoing, DataSetType.Xml)]
		public decimal? Amount { get { return _amount; } set { _amount = value; } }
	}
}
