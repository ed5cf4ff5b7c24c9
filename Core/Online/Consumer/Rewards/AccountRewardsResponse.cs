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
		public string Id { get { return this.yz; }set{this.yz=value;}}

		string za;
		[Enterprise.Serialization.DataProperty("program_name", Enterprise.Serialization.DataSetType.Full, Enterprise.Serialization.DataSetType.List)]
		public string ProgramName { get { return this.za; }set{this.za=value;}}

		string zb;
		[Enterprise.Serialization.DataProperty("program_description", Enterprise.Serialization.DataSetType.Full, Enterprise.Serialization.DataSetType.List)]
		public string ProgramDescription { get { return this.zb; }set{this.zb=value;}}

		bool zc;
		[Enterprise.Serialization.DataProperty("is_active", Enterprise.Serialization.DataSetType.Full, Enterprise.Serialization.DataSetType.List)]
		public bool IsActive { get { return this.zc; }set{this.zc=value;}}

		DateTime zd;
		[Enterprise.Serialization.DataProperty("date_added", Enterprise.Serialization.DataSetType.Full, Enterprise.Serialization.DataSetType.List)]
		public DateTime DateAdded { get { return this.zd; }set{this.zd=value;}}

		DateTime ze;
		[Enterprise.Serialization.DataProperty("reset_date", Enterprise.Serialization.DataSetType.Full, Enterprise.Serialization.DataSetType.List)]
		public DateTime ResetDate { get { return this.ze; }set{this.ze=value;}}

		DateTime zf;
		[Enterprise.Serialization.DataProperty("next_payout_date", Enterprise.Serialization.DataSetType.Full, Enterprise.Serialization.DataSetType.List)]
		public DateTime NextPayoutDate { get { return this.zf; }set{this.zf=value;}}

		decimal zg;
		[Enterprise.Serialization.DataProperty("rewards_paid_lifetime", Enterprise.Serialization.DataSetType.Full, Enterprise.Serialization.DataSetType.List)]
		public decimal RewardsPaidLifetime { get { return this.zg; }set{this.zg=value;}}

		decimal zh;
		[Enterprise.Serialization.DataProperty("current_year_earned", Enterprise.Serialization.DataSetType.Full, Enterprise.Serialization.DataSetType.List)]
		public decimal CurrentYearEarned { get { return this.zh; }set{this.zh=value;}}

		decimal zi;
		[Enterprise.Serialization.DataProperty("current_year_paid", Enterprise.Serialization.DataSetType.Full, Enterprise.Serialization.DataSetType.List)]
		public decimal CurrentYearPaid { get { return this.zi; }set{this.zi=value;}}

		decimal zj;
		[Enterprise.Serialization.DataProperty("current_year_remaining_eligible", Enterprise.Serialization.DataSetType.Full, Enterprise.Serialization.DataSetType.List)]
		public decimal CurrentYearRemainingEligibleRewards { get { return this.zj; }set{this.zj=value;}}

		decimal zk;
		[Enterprise.Serialization.DataProperty("current_year_limit", Enterprise.Serialization.DataSetType.Full, Enterprise.Serialization.DataSetType.List)]
		public decimal CurrentYearLimit { get { return this.zk; }set{this.zk=value;}}

		decimal zl;
		[Enterprise.Serialization.DataProperty("payout_increment_amount", Enterprise.Serialization.DataSetType.Full, Enterprise.Serialization.DataSetType.List)]
		public decimal PayoutIncrementAmount { get { return this.zl; }set{this.zl=value;}}

		DateTime zm;
		[Enterprise.Serialization.DataProperty("last_payout_date", Enterprise.Serialization.DataSetType.Full, Enterprise.Serialization.DataSetType.List)]
		public DateTime LastPayoutDate { get { return this.zm; }set{this.zm=value;}}

		decimal zn;
		[Enterprise.Serialization.DataProperty("last_payout_amount", Enterprise.Serialization.DataSetType.Full, Enterprise.Serialization.DataSetType.List)]
		public decimal LastPayoutAmount { get { return this.zn; }set{this.zn=value;}}

		decimal zo;
		[Enterprise.Serialization.DataProperty("current_month_atm_fee_refunds", Enterprise.Serialization.DataSetType.Full, Enterprise.Serialization.DataSetType.List)]
		public decimal CurrentMonthAtmFeeRefunds { get { return this.zo; }set{this.zo=value;}}

		decimal zp;
		[Enterprise.Serialization.DataProperty("lifetime_atm_fee_refunds", Enterprise.Serialization.DataSetType.Full, Enterprise.Serialization.DataSetType.List)]
		public decimal LifetimeAtmFeeRefunds { get { return this.zp; }set{this.zp=value;}}

		decimal zq;
		[Enterprise.Serialization.DataProperty("current_month_atm_inquiry_refunds", Enterprise.Serialization.DataSetType.Full, Enterprise.Serialization.DataSetType.List)]
		public decimal CurrentMonthAtmInquiryRefunds { get { return this.zq; }set{this.zq=value;}}

		decimal zr;
		[Enterprise.Serialization.DataProperty("lifetime_atm_inquiry_refunds", Enterprise.Serialization.DataSetType.Full, Enterprise.Serialization.DataSetType.List)]
		public decimal LifetimeAtmInquiryRefunds { get { return this.zr; }set{this.zr=value;}}

		decimal zs;
		[Enterprise.Serialization.DataProperty("current_year_od_fee_refunds", Enterprise.Serialization.DataSetType.Full, Enterprise.Serialization.DataSetType.List)]
		public decimal CurrentYearOdFeeRefunds { get { return this.zs; }set{this.zs=value;}}

		decimal zt;
		[Enterprise.Serialization.DataProperty("lifetime_od_fee_refunds", Enterprise.Serialization.DataSetType.Full, Enterprise.Serialization.DataSetType.List)]
		public decimal LifetimeOdFeeRefunds { get { return this.zt; }set{this.zt=value;}}

		decimal zu;
		[Enterprise.Serialization.DataProperty("current_year_credits_paid", Enterprise.Serialization.DataSetType.Full, Enterprise.Serialization.DataSetType.List)]
		public decimal CurrentYearCreditsPaid { get { return this.zu; }set{this.zu=value;}}

		decimal zv;
		[Enterprise.Serialization.DataProperty("lifetime_credits_paid", Enterprise.Serialization.DataSetType.Full, Enterprise.Serialization.DataSetType.List)]
		public decimal LifetimeCreditsPaid { get { return this.zv; }set{this.zv=value;}}

		decimal zw;
		[Enterprise.Serialization.DataProperty("atm_wd_fees_refunded_current_year_amount", Enterprise.Serialization.DataSetType.Full, Enterprise.Serialization.DataSetType.List)]
		public decimal ATMWDFeesRefundedCurrentYearAmount { get { return this.zw; }set{this.zw=value;}}

		decimal zx;
		[Enterprise.Serialization.DataProperty("atm_inq_fees_refunded_current_year_amount", Enterprise.Serialization.DataSetType.Full, Enterprise.Serialization.DataSetType.List)]
		public decimal ATMInqFeesRefundedCurrentYearAmount { get { return this.zx; }set{this.zx=value;}}

		decimal zy;
		[Enterprise.Serialization.DataProperty("interest_earned_current_year", Enterprise.Serialization.DataSetType.Full, Enterprise.Serialization.DataSetType.List)]
		public decimal InterestEarnedCurrentYear { get { return this.zy; }set{this.zy=value;}}

		decimal zz;
		[Enterprise.Serialization.DataProperty("interest_earned_life_time", Enterprise.Serialization.DataSetType.Full, Enterprise.Serialization.DataSetType.List)]
		public decimal InterestEarnedLifeTime { get { return this.zz; }set{this.zz=value;}}

		decimal aaa;
		[Enterprise.Serialization.DataProperty("all_refunds_current_year", Enterprise.Serialization.DataSetType.Full, Enterprise.Serialization.DataSetType.List)]
		public decimal AllRefundsCurrentYear { get { return this.aaa; }set{this.aaa=value;}}
	}
}
