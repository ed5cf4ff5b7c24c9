/*
 * Holds one account's rewards figures as a flat set of string, bool, DateTime and decimal
 * properties, each backed by a private field with no logic in its getter or setter. Every property
 * carries a DataProperty attribute that names a snake_case key and lists both the Full and List
 * data sets, and the class itself is marked DataRoot. The Enterprise.Serialization attributes are
 * what tie these members to outside data. No member reads another, so values can be assigned in
 * any order, and nothing here checks their ranges or their consistency with each other.
 */
using System;
using System.Collections.Generic;

namespace Online.Consumer.Rewards
{
	/// <summary>
	/// Reward Response Object.
	/// </summary>
	[Enterprise.Serialization.DataRoot]
	public partial class AccountRewardsResponse : IAccountRewardsResponse
	{
		/// <summary>
		/// The key for Id is account_id, not id. The attribute string, not the C# name, is what
		/// ties this member to its data: renaming the property leaves the key unchanged, while
		/// editing the string changes it.
		/// </summary>
		string _id;
		[Enterprise.Serialization.DataProperty("account_id", Enterprise.Serialization.DataSetType.Full, Enterprise.Serialization.DataSetType.List)]
		public string Id { get { return this._id; }set{this._id=value;}}

		string _programName;
		[Enterprise.Serialization.DataProperty("program_name", Enterprise.Serialization.DataSetType.Full, Enterprise.Serialization.DataSetType.List)]
		public string ProgramName { get { return this._programName; }set{this._programName=value;}}

		string _programDescription;
		[Enterprise.Serialization.DataProperty("program_description", Enterprise.Serialization.DataSetType.Full, Enterprise.Serialization.DataSetType.List)]
		public string ProgramDescription { get { return this._programDescription; }set{this._programDescription=value;}}

		/// <summary>
		/// An unassigned bool field is false, so an instance whose is_active value is never set
		/// reads as inactive.
		/// </summary>
		bool _isActive;
		[Enterprise.Serialization.DataProperty("is_active", Enterprise.Serialization.DataSetType.Full, Enterprise.Serialization.DataSetType.List)]
		public bool IsActive { get { return this._isActive; }set{this._isActive=value;}}

		/// <summary>
		/// The DateTime fields are value types. Any that is never assigned holds DateTime.MinValue
		/// rather than null, and nothing in this class records whether it was set.
		/// </summary>
		DateTime _dateAdded;
		[Enterprise.Serialization.DataProperty("date_added", Enterprise.Serialization.DataSetType.Full, Enterprise.Serialization.DataSetType.List)]
		public DateTime DateAdded { get { return this._dateAdded; }set{this._dateAdded=value;}}

		DateTime _resetDate;
		[Enterprise.Serialization.DataProperty("reset_date", Enterprise.Serialization.DataSetType.Full, Enterprise.Serialization.DataSetType.List)]
		public DateTime ResetDate { get { return this._resetDate; }set{this._resetDate=value;}}

		DateTime _nextPayoutDate;
		[Enterprise.Serialization.DataProperty("next_payout_date", Enterprise.Serialization.DataSetType.Full, Enterprise.Serialization.DataSetType.List)]
		public DateTime NextPayoutDate { get { return this._nextPayoutDate; }set{this._nextPayoutDate=value;}}

		/// <summary>
		/// The decimal amounts default to 0 when never assigned. No setter rejects negative values,
		/// so whatever sign is supplied is kept as given.
		/// </summary>
		decimal _rewardsPaidLifetime;
		[Enterprise.Serialization.DataProperty("rewards_paid_lifetime", Enterprise.Serialization.DataSetType.Full, Enterprise.Serialization.DataSetType.List)]
		public decimal RewardsPaidLifetime { get { return this._rewardsPaidLifetime; }set{this._rewardsPaidLifetime=value;}}

		decimal _currentYearEarned;
		[Enterprise.Serialization.DataProperty("current_year_earned", Enterprise.Serialization.DataSetType.Full, Enterprise.Serialization.DataSetType.List)]
		public decimal CurrentYearEarned { get { return this._currentYearEarned; }set{this._currentYearEarned=value;}}

		decimal _currentYearPaid;
		[Enterprise.Serialization.DataProperty("current_year_paid", Enterprise.Serialization.DataSetType.Full, Enterprise.Serialization.DataSetType.List)]
		public decimal CurrentYearPaid { get { return this._currentYearPaid; }set{this._currentYearPaid=value;}}

		/// <summary>
		/// This key drops the word rewards that the property name carries, so the key is
		/// current_year_remaining_eligible and not a snake_case copy of the property name. Keep
		/// that exact string when renaming the property.
		/// </summary>
		decimal _currentYearRemainingEligibleRewards;
		[Enterprise.Serialization.DataProperty("current_year_remaining_eligible", Enterprise.Serialization.DataSetType.Full, Enterprise.Serialization.DataSetType.List)]
		public decimal CurrentYearRemainingEligibleRewards { get { return this._currentYearRemainingEligibleRewards; }set{this._currentYearRemainingEligibleRewards=value;}}

		decimal _currentYearLimit;
		[Enterprise.Serialization.DataProperty("current_year_limit", Enterprise.Serialization.DataSetType.Full, Enterprise.Serialization.DataSetType.List)]
		public decimal CurrentYearLimit { get { return this._currentYearLimit; }set{this._currentYearLimit=value;}}

		decimal _payoutIncrementAmount;
		[Enterprise.Serialization.DataProperty("payout_increment_amount", Enterprise.Serialization.DataSetType.Full, Enterprise.Serialization.DataSetType.List)]
		public decimal PayoutIncrementAmount { get { return this._payoutIncrementAmount; }set{this._payoutIncrementAmount=value;}}

		DateTime _lastPayoutDate;
		[Enterprise.Serialization.DataProperty("last_payout_date", Enterprise.Serialization.DataSetType.Full, Enterprise.Serialization.DataSetType.List)]
		public DateTime LastPayoutDate { get { return this._lastPayoutDate; }set{this._lastPayoutDate=value;}}

		decimal _lastPayoutAmount;
		[Enterprise.Serialization.DataProperty("last_payout_amount", Enterprise.Serialization.DataSetType.Full, Enterprise.Serialization.DataSetType.List)]
		public decimal LastPayoutAmount { get { return this._lastPayoutAmount; }set{this._lastPayoutAmount=value;}}

		/// <summary>
		/// The ATM fee and ATM inquiry refunds come as pairs, each with a current-month value and a
		/// lifetime value stored under separate keys. Nothing here sums the pair or compares its
		/// two values.
		/// </summary>
		decimal _currentMonthAtmFeeRefunds;
		[Enterprise.Serialization.DataProperty("current_month_atm_fee_refunds", Enterprise.Serialization.DataSetType.Full, Enterprise.Serialization.DataSetType.List)]
		public decimal CurrentMonthAtmFeeRefunds { get { return this._currentMonthAtmFeeRefunds; }set{this._currentMonthAtmFeeRefunds=value;}}

		decimal _lifetimeAtmFeeRefunds;
		[Enterprise.Serialization.DataProperty("lifetime_atm_fee_refunds", Enterprise.Serialization.DataSetType.Full, Enterprise.Serialization.DataSetType.List)]
		public decimal LifetimeAtmFeeRefunds { get { return this._lifetimeAtmFeeRefunds; }set{this._lifetimeAtmFeeRefunds=value;}}

		decimal _currentMonthAtmInquiryRefunds;
		[Enterprise.Serialization.DataProperty("current_month_atm_inquiry_refunds", Enterprise.Serialization.DataSetType.Full, Enterprise.Serialization.DataSetType.List)]
		public decimal CurrentMonthAtmInquiryRefunds { get { return this._currentMonthAtmInquiryRefunds; }set{this._currentMonthAtmInquiryRefunds=value;}}

		decimal _lifetimeAtmInquiryRefunds;
		[Enterprise.Serialization.DataProperty("lifetime_atm_inquiry_refunds", Enterprise.Serialization.DataSetType.Full, Enterprise.Serialization.DataSetType.List)]
		public decimal LifetimeAtmInquiryRefunds { get { return this._lifetimeAtmInquiryRefunds; }set{this._lifetimeAtmInquiryRefunds=value;}}

		/// <summary>
		/// The od fee refunds pair a current-year value with a lifetime value, unlike the
		/// current-month window used by the ATM pairs above.
		/// </summary>
		decimal _currentYearOdFeeRefunds;
		[Enterprise.Serialization.DataProperty("current_year_od_fee_refunds", Enterprise.Serialization.DataSetType.Full, Enterprise.Serialization.DataSetType.List)]
		public decimal CurrentYearOdFeeRefunds { get { return this._currentYearOdFeeRefunds; }set{this._currentYearOdFeeRefunds=value;}}

		decimal _lifetimeOdFeeRefunds;
		[Enterprise.Serialization.DataProperty("lifetime_od_fee_refunds", Enterprise.Serialization.DataSetType.Full, Enterprise.Serialization.DataSetType.List)]
		public decimal LifetimeOdFeeRefunds { get { return this._lifetimeOdFeeRefunds; }set{this._lifetimeOdFeeRefunds=value;}}

		decimal _currentYearCreditsPaid;
		[Enterprise.Serialization.DataProperty("current_year_credits_paid", Enterprise.Serialization.DataSetType.Full, Enterprise.Serialization.DataSetType.List)]
		public decimal CurrentYearCreditsPaid { get { return this._currentYearCreditsPaid; }set{this._currentYearCreditsPaid=value;}}

		decimal _lifetimeCreditsPaid;
		[Enterprise.Serialization.DataProperty("lifetime_credits_paid", Enterprise.Serialization.DataSetType.Full, Enterprise.Serialization.DataSetType.List)]
		public decimal LifetimeCreditsPaid { get { return this._lifetimeCreditsPaid; }set{this._lifetimeCreditsPaid=value;}}

		/// <summary>
		/// The backing field lowers only the first letter of the property name, giving
		/// _aTMWDFeesRefundedCurrentYearAmount, while the key spells the same part as atm_wd. Both
		/// names must be kept in step by hand when either is changed.
		/// </summary>
		decimal _aTMWDFeesRefundedCurrentYearAmount;
		[Enterprise.Serialization.DataProperty("atm_wd_fees_refunded_current_year_amount", Enterprise.Serialization.DataSetType.Full, Enterprise.Serialization.DataSetType.List)]
		public decimal ATMWDFeesRefundedCurrentYearAmount { get { return this._aTMWDFeesRefundedCurrentYearAmount; }set{this._aTMWDFeesRefundedCurrentYearAmount=value;}}

		decimal _aTMInqFeesRefundedCurrentYearAmount;
		[Enterprise.Serialization.DataProperty("atm_inq_fees_refunded_current_year_amount", Enterprise.Serialization.DataSetType.Full, Enterprise.Serialization.DataSetType.List)]
		public decimal ATMInqFeesRefundedCurrentYearAmount { get { return this._aTMInqFeesRefundedCurrentYearAmount; }set{this._aTMInqFeesRefundedCurrentYearAmount=value;}}

		decimal _interestEarnedCurrentYear;
		[Enterprise.Serialization.DataProperty("interest_earned_current_year", Enterprise.Serialization.DataSetType.Full, Enterprise.Serialization.DataSetType.List)]
		public decimal InterestEarnedCurrentYear { get { return this._interestEarnedCurrentYear; }set{this._interestEarnedCurrentYear=value;}}

		decimal _interestEarnedLifeTime;
		[Enterprise.Serialization.DataProperty("interest_earned_life_time", Enterprise.Serialization.DataSetType.Full, Enterprise.Serialization.DataSetType.List)]
		public decimal InterestEarnedLifeTime { get { return this._interestEarnedLifeTime; }set{this._interestEarnedLifeTime=value;}}

		/// <summary>
		/// AllRefundsCurrentYear is stored as received. The class does not compute it from the
		/// individual refund properties above, so changing any of them leaves this value as it was.
		/// </summary>
		decimal _allRefundsCurrentYear;
		[Enterprise.Serialization.DataProperty("all_refunds_current_year", Enterprise.Serialization.DataSetType.Full, Enterprise.Serialization.DataSetType.List)]
		public decimal AllRefundsCurrentYear { get { return this._allRefundsCurrentYear; }set{this._allRefundsCurrentYear=value;}}
	}
}
