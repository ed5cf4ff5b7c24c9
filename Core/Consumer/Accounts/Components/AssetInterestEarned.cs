using Enterprise.Serialization;

namespace Core.Consumer.Accounts.Components
{
	/// <summary>
	/// <seealso cref="IFinancialAccount.InterestEarned"/>
	/// </summary>
	[DataRoot("interest_earned")]
	public partial class AssetInterestEarned : IInterestInformation, IFinancialAccountComponent
	{
		private decimal? _rate = null;
		private decimal? _yield = null;
		private decimal? _accruedYearToDate = null;
		private decimal? _accruedPriorYear = null;

		/// <summary>
		/// The nominal rate for the product. Displayed without the typical "%" sign. <seealso cref="IFinancialAccount.InterestEarned"/>
		/// </summary>
		[DataProperty("rate", DataSetType.Outgoing, DataSetType.Xml)]
		public decimal? Rate { get { return _rate; } set { _rate = value; } }

		/// <summary>
		/// The actual annualized rate achieved by the product comparing the accrued interest to the principal balance. Displayed without the typical "%" sign. <seealso cref="IInterestInformation.Yield"/>
		/// </summary>
		[DataProperty("yield", DataSetType.Outgoing, DataSetType.Xml)]
		public decimal? Yield { get { return _yield; } set { _yield = value; } }

		/// <summary>
		/// The amount of interest accrued for the current calendar year. <seealso cref="IFinancialAccount.InterestEarned"/>
		/// </summary>
		[DataProperty("accrued_year_to_date", DataSetType.Outgoing, DataSetType.Xml)]
		public decimal? AccruedYearToDate { get { return _accruedYearToDate; } set { _accruedYearToDate = value; } }

		/// <summary>
		/// The amount of interest accrued in the last year. <seealso cref="IFinancialAccount.InterestEarned"/>
		/// </summary>
		[DataProperty("accrued_prior_year", DataSetType.Outgoing, DataSetType.Xml)]
		public decimal? AccruedPriorYear { get { return _accruedPriorYear; } set { _accruedPriorYear = value; } }
	}
}
