/*
 * Read-only view of one account's rewards program: its status, key dates, running totals and
 * refund amounts. Its DataRoot attribute names "rewards" and gives AccountRewardsResponse as the
 * default type. Every member is a getter, so callers can only read these values.
 */
using System;
using Enterprise.Serialization;

namespace Online.Consumer.Rewards
{
   /// <summary>
   /// Defines methods for read-access to a <see cref="AccountRewardsResponse"/> type object.
   /// </summary>
   [DataRoot("rewards", DefaultType = typeof(AccountRewardsResponse))]
   public interface IAccountRewardsResponse
   {
      string Id { get; }
      string ProgramName { get; }
      string ProgramDescription { get; }
      bool IsActive { get; }
      /// <summary>
      /// These dates are non-nullable DateTime, so a missing date cannot be detected by testing for
      /// null.
      /// </summary>
      DateTime DateAdded { get; }
      DateTime ResetDate { get; }
      DateTime NextPayoutDate { get; }
      /// <summary>
      /// Money amounts are decimal, so adding or comparing them keeps exact cents without binary
      /// rounding.
      /// </summary>
      decimal RewardsPaidLifetime { get; }
      decimal CurrentYearEarned { get; }
      decimal CurrentYearPaid { get; }
      decimal CurrentYearRemainingEligibleRewards { get; }
      decimal CurrentYearLimit { get; }
      decimal PayoutIncrementAmount { get; }
      DateTime LastPayoutDate { get; }
      decimal LastPayoutAmount { get; }
      decimal CurrentMonthAtmFeeRefunds { get; }
      decimal LifetimeAtmFeeRefunds { get; }
      decimal CurrentMonthAtmInquiryRefunds { get; }
      decimal LifetimeAtmInquiryRefunds { get; }
      decimal CurrentYearOdFeeRefunds { get; }
      decimal LifetimeOdFeeRefunds { get; }
      decimal CurrentYearCreditsPaid { get; }
      decimal LifetimeCreditsPaid { get; }
      decimal ATMWDFeesRefundedCurrentYearAmount { get; }
      decimal ATMInqFeesRefundedCurrentYearAmount { get; }
      decimal InterestEarnedCurrentYear { get; }
      decimal InterestEarnedLifeTime { get; }
      decimal AllRefundsCurrentYear { get; }
   }
}
