using Enterprise.Serialization;
using System;

namespace Core.Consumer.Accounts.Components
{
	/// <summary>
	/// <seealso cref="IFinancialAccount.Maturity"/>
	/// </summary>
	[DataRoot("deposit_maturity")]
	public partial class DepositMaturity : IFinancialAccountComponent
	{
		private DateTime? _date = null;
		private int? _term = null;

		/// <summary>
		/// Sets the end of the term when the deposit defers to a periodic payout.
		/// </summary>
		[DataProperty("date", DataSetType.Outgoing, DataSetType.Xml)]
		public DateTime? Date { get { return _date; } set { _date = value; } }

		/// <summary>
		/// Sets the length of the term, in months, for the product.
		/// </summary>
		[DataProperty("term", DataSetType.Outgoing, DataSetType.Xml)]
		public int? Term { get { return _term; } set { _term = value; } }
	}
}
