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
		string yz;
		[Enterprise.Serialization.DataProperty("account_id", Enterprise.Serialization.DataSetType.Full, Enterprise.Serialization.DataSetType.List)]
		public string Id {set{this.yz=value;}}

		string za;
		[Enterprise.Serialization.DataProperty("program_name", Enterprise.Serialization.DataSetType.Full, Enterprise.Serialization.DataSetType.List)]
		public string ProgramName {set{this.za=value;}}

		string zb;
		[Enterprise.Serialization.DataProperty("program_description", Enterprise.Serialization.DataSetType.Full, Enterprise.Serialization.DataSetType.List)]
		public string ProgramDescription {set{this.zb=value;}}

		bool zc;
		[Enterprise.Serialization.DataProperty("is_active", Enterprise.Serialization.DataSetType.Full, Enterprise.Serialization.DataSetType.List)]
		public bool IsActive {set{this.zc=value;}}

		DateTime zd;
		[Enterprise.Serialization.DataProperty("date_added", Enterprise.Serialization.DataSetType.Full, Enterprise.Serialization.DataSetType.List)]
		public DateTime DateAdded {set{this.zd=value;}}

		DateTime ze;
		[Enterprise.Serialization.DataProperty("reset_date", Enterprise.Serialization.DataSetType.Full, Enterprise.Serialization.DataSetType.List)]
		public DateTime ResetDate {set{this.ze=value;}}

		DateTime zf;
		[Enterprise.Serialization.DataProperty("next_payout_date", Enterprise.Serialization.DataSetType.Full, Enterprise.Serialization.DataSetType.List)]
		public DateTime NextPayoutDate {set{this.zf=value;}}

		decimal zg;
		[Enterprise.Serialization.DataProperty("rewards_paid_lifetime", Enterprise.Serialization.DataSetType.Full, Enterprise.Serialization.DataSetType.List)]
		public decimal RewardsPaidLifetime {set{this.zg=value;}}

		decimal zh;
		[Enterprise.Serialization.DataProperty("current_year_earned", Enterprise.Serialization.DataSetType.Full, Enterprise.Serialization.DataSetType.List)]
		public decimal CurrentYearEarned {set{this.zh=value;}}

		decimal zi;
		[Enterprise.Serialization.DataProperty("current_year_paid", Enterprise.Serialization.DataSetType.Full, Enterprise.Serialization.DataSetType.List)]
		public decimal CurrentYearPaid {set{this.zi=value;}}

		decimal zj;
		[Enterprise.Serialization.DataProperty("current_year_remaining_eligible", Enterprise.Serialization.DataSetType.Full, Enterprise.Serialization.DataSetType.List)]
		public decimal CurrentYearRemainingEligibleRewards {set{this.zj=value;}}

		decimal zk;
		[Enterprise.Serialization.DataProperty("current_year_limit", Enterprise.Serialization.DataSetType.Full, Enterprise.Serialization.DataSetType.List)]
		public decimal CurrentYearLimit {set{this.zk=value;}}

		decimal zl;
		[Enterprise.Serialization.DataProperty("payout_increment_amount", Enterprise.Serialization.DataSetType.Full, Enterprise.Serialization.DataSetType.List)]
		public decimal PayoutIncrementAmount {set{this.zl=value;}}

		DateTime zm;
		[Enterprise.Serialization.DataProperty("last_payout_date", Enterprise.Serialization.DataSetType.Full, Enterprise.Serialization.DataSetType.List)]
		public DateTime LastPayoutDate {set{this.zm=value;}}

		decimal zn;
		[Enterprise.Serialization.DataProperty("last_payout_amount", Enterprise.Serialization.DataSetType.Full, Enterprise.Serialization.DataSetType.List)]
		public decimal LastPayoutAmount {set{this.zn=value;}}

		decimal zo;
		[Enterprise.Serialization.DataProperty("current_month_atm_fee_refunds", Enterprise.Serialization.DataSetType.Full, Enterprise.Serialization.DataSetType.List)]
		public decimal CurrentMonthAtmFeeRefunds {set{this.zo=value;}}

		decimal zp;
		[Enterprise.Serialization.DataProperty("lifetime_atm_fee_refunds", Enterprise.Serialization.DataSetType.Full, Enterprise.Serialization.DataSetType.List)]
		public decimal LifetimeAtmFeeRefunds {set{this.zp=value;}}

		decimal zq;
		[Enterprise.Serialization.DataProperty("current_month_atm_inquiry_refunds", Enterprise.Serialization.DataSetType.Full, Enterprise.Serialization.DataSetType.List)]
		public decimal CurrentMonthAtmInquiryRefunds {set{this.zq=value;}}

		decimal zr;
		[Enterprise.Serialization.DataProperty("lifetime_atm_inquiry_refunds", Enterprise.Serialization.DataSetType.Full, Enterprise.Serialization.DataSetType.List)]
		public decimal LifetimeAtmInquiryRefunds {set{this.zr=value;}}

		decimal zs;
		[Enterprise.Serialization.DataProperty("current_year_od_fee_refunds", Enterprise.Serialization.DataSetType.Full, Enterprise.Serialization.DataSetType.List)]
		public decimal CurrentYearOdFeeRefunds {set{this.zs=value;}}

		decimal zt;
		[Enterprise.Serialization.DataProperty("lifetime_od_fee_refunds", Enterprise.Serialization.DataSetType.Full, Enterprise.Serialization.DataSetType.List)]
		public decimal LifetimeOdFeeRefunds {set{this.zt=value;}}

		decimal zu;
		[Enterprise.Serialization.DataProperty("current_year_credits_paid", Enterprise.Serialization.DataSetType.Full, Enterprise.Serialization.DataSetType.List)]
		public decimal CurrentYearCreditsPaid {set{this.zu=value;}}

		decimal zv;
		[Enterprise.Serialization.DataProperty("lifetime_credits_paid", Enterprise.Serialization.DataSetType.Full, Enterprise.Serialization.DataSetType.List)]
		public decimal LifetimeCreditsPaid {set{this.zv=value;}}

		decimal zw;
		[Enterprise.Serialization.DataProperty("atm_wd_fees_refunded_current_year_amount", Enterprise.Serialization.DataSetType.Full, Enterprise.Serialization.DataSetType.List)]
		public decimal ATMWDFeesRefundedCurrentYearAmount {set{this.zw=value;}}

		decimal zx;
		[Enterprise.Serialization.DataProperty("atm_inq_fees_refunded_current_year_amount", Enterprise.Serialization.DataSetType.Full, Enterprise.Serialization.DataSetType.List)]
		public decimal ATMInqFeesRefundedCurrentYearAmount {set{this.zx=value;}}

		decimal zy;
		[Enterprise.Serialization.DataProperty("interest_earned_current_year", Enterprise.Serialization.DataSetType.Full, Enterprise.Serialization.DataSetType.List)]
		public decimal InterestEarnedCurrentYear {set{this.zy=value;}}

		decimal zz;
		[Enterprise.Serialization.DataProperty("interest_earned_life_time", Enterprise.Serialization.DataSetType.Full, Enterprise.Serialization.DataSetType.List)]
		public decimal InterestEarnedLifeTime {set{this.zz=value;}}

		decimal aaa;
		[Enterprise.Serialization.DataProperty("all_refunds_current_year", Enterprise.Serialization.DataSetType.Full, Enterprise.Serialization.DataSetType.List)]
		public decimal AllRefundsCurrentYear {set{this.aaa=value;}}
	}
}
