using Enterprise.Serialization;

namespace Core.Consumer.Accounts.Components
{
	/// <summary>
	/// <seealso cref="IFinancialAccount.InterestCharged"/>
	/// </summary>
	[DataRoot("interest_charged")]
	public partial class LiabilityInterestCharged : IInterestInformation, IFinancialAccountComponent
	{
		private decimal? _rate = null;
		private decimal? _yield = null;
		private decimal? _chargedYearToDate = null;
		private decimal? _chargedPriorYear = null;
		private decimal? _paidYearToDate = null;
		private decimal? _paidPriorYear = null;

		/// <summary>
		/// The nominal rate for the product. Displayed without the typical "%" sign. <seealso cref="IInterestInformation.Rate"/>
		/// </summary>
		[DataProperty("rate", DataSetType.Outgoing, DataSetType.Xml)]
		public decimal? Rate { get { return _rate; } set { _rate = value; } }

		/// <summary>
		/// The actual annualized rate achieved by the product comparing the accrued interest to the principal balance. Displayed without the typical "%" sign. <seealso cref="IInterestInformation.Yield"/>
		/// </summary>
		[DataProperty("yield", DataSetType.Outgoing, DataSetType.Xml)]
		public decimal? Yield { get { return _yield; } set { _yield = value; } }

		/// <summary>
		/// The amount of interest accrued for the current calendar year. <seealso cref="IFinancialAccount.InterestCharged"/>
		/// </summary>
		[DataProperty("charged_year_to_date", DataSetType.Outgoing, DataSetType.Xml)]
		public decimal? ChargedYearToDate { get { return _chargedYearToDate; } set { _chargedYearToDate = value; } }

		/// <summary>
		/// The amount of interest accrued in the last year. <seealso cref="IFinancialAccount.InterestCharged"/>
		/// </summary>
		[DataProperty("charged_prior_year", DataSetType.Outgoing, DataSetType.Xml)]
		public decimal? ChargedPriorYear { get { return _chargedPriorYear; } set { _chargedPriorYear = value; } }

		/// <summary>
		/// The amount of interest paid by the member for the current calendar year.
		/// </summary>
		[DataProperty("paid_year_to_date", DataSetType.Outgoing, DataSetType.Xml)]
		public decimal? PaidYearToDate { get { return _paidYearToDate; } set { _paidYearToDate = value; } }

		/// <summary>
		/// The amount of interest paid by the member for the previous calendar year.
		/// </summary>
		[DataProperty("paid_prior_year", DataSetType.Outgoing, DataSetType.Xml)]
		public decimal? PaidPriorYear { get { return _paidPriorYear; } set { _paidPriorYear = value; } }
	}
}
