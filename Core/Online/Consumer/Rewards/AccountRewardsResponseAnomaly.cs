/*
 * Implements IAccountRewardsResponse as an anomaly (it derives from Core.Anomalies.Anomaly and is
 * marked as a serialization data root), using get-only auto-properties that no constructor or
 * setter in this class assigns.
 */
using System;

namespace Online.Consumer.Rewards
{
	/// <summary>
	/// Reward Response Anomaly Object.
	/// </summary>
	[Enterprise.Serialization.DataRoot]
	public class AccountRewardsResponseAnomaly : Core.Anomalies.Anomaly, IAccountRewardsResponse
	{
		public string Id {get;}
		public string ProgramName {get;}
		public string ProgramDescription {get;}
		public bool IsActive {get;}
		public DateTime DateAdded {get;}
		public DateTime ResetDate {get;}
		public DateTime NextPayoutDate {get;}
		public decimal RewardsPaidLifetime {get;}
		public decimal CurrentYearEarned {get;}
		public decimal CurrentYearPaid {get;}
		/// <summary>
		/// Kept separate from CurrentYearLimit, CurrentYearEarned and CurrentYearPaid; this class
		/// computes no relation among them.
		/// </summary>
		public decimal CurrentYearRemainingEligibleRewards {get;}
		public decimal CurrentYearLimit {get;}
		public decimal PayoutIncrementAmount {get;}
		public DateTime LastPayoutDate {get;}
		public decimal LastPayoutAmount {get;}
		public decimal CurrentMonthAtmFeeRefunds {get;}
		public decimal LifetimeAtmFeeRefunds {get;}
		public decimal CurrentMonthAtmInquiryRefunds {get;}
		public decimal LifetimeAtmInquiryRefunds {get;}
		public decimal CurrentYearOdFeeRefunds {get;}
		public decimal LifetimeOdFeeRefunds {get;}
		public decimal CurrentYearCreditsPaid {get;}
		public decimal LifetimeCreditsPaid {get;}
		/// <summary>
		/// These current-year ATM amounts sit beside the monthly and lifetime ATM refund
		/// properties; none is derived from another here.
		/// </summary>
		public decimal ATMWDFeesRefundedCurrentYearAmount {get;}
		public decimal ATMInqFeesRefundedCurrentYearAmount {get;}
		public decimal InterestEarnedCurrentYear {get;}
		public decimal InterestEarnedLifeTime {get;}
		public decimal AllRefundsCurrentYear {get;}
	}
}
