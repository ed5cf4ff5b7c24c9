/*
 * Holds the limits for a single transaction kind, serialized under the root "settings". They are a
 * limit profile id, a fee, a transaction amount and its minimum, and an amount cap and a count cap
 * for each of the daily, weekly, monthly and yearly windows. Every value is nullable, so a missing
 * limit is null rather than zero, and a zero cap stays distinguishable from an absent one. The
 * class only stores values and applies no checks: nothing here keeps the minimum at or below the
 * transaction amount, or a daily cap under a weekly one.
 */
using System.Runtime.CompilerServices;
using Enterprise.Serialization;

namespace Core.Consumer.Transactions
{
    [DataRoot("settings")]
    public class TransactionTypeLimits
    {
        int? limitProfileId;
        /// <summary>
        /// Amounts use decimal, which keeps base-ten values such as 0.10 exact where a double would
        /// round them.
        /// </summary>
        decimal? fee;
        decimal? transactionAmount;
        decimal? transactionAmountMinimum;
        decimal? dailyAmount;
        /// <summary>
        /// Each window pairs a decimal amount with an int count, bound on the wire as
        /// &lt;window&gt;_amount and &lt;window&gt;_count.
        /// </summary>
        int? dailyCount;
        decimal? weeklyAmount;
        int? weeklyCount;
        decimal? monthlyAmount;
        int? monthlyCount;
        decimal? yearlyAmount;
        int? yearlyCount;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public TransactionTypeLimits()
        {
        }

        /// <summary>
        /// An unset profile id reads as null, not 0.
        /// </summary>
        [DataProperty("limit_profile_id")]
        public int? LimitProfileId
        {
            get { return limitProfileId; }
            [MethodImpl(MethodImplOptions.NoInlining)] set { limitProfileId = value; }
        }

        /// <summary>
        /// The property is named Fee, but its wire name is "fee_amount".
        /// </summary>
        [DataProperty("fee_amount")]
        public decimal? Fee
        {
            get { return fee; }
            [MethodImpl(MethodImplOptions.NoInlining)] set { fee = value; }
        }

        [DataProperty("transaction_amount")]
        public decimal? TransactionAmount
        {
            get { return transactionAmount; }
            [MethodImpl(MethodImplOptions.NoInlining)] set { transactionAmount = value; }
        }

        [DataProperty("transaction_amount_minimum")]
        public decimal? TransactionAmountMinimum
        {
            get { return transactionAmountMinimum; }
            [MethodImpl(MethodImplOptions.NoInlining)] set { transactionAmountMinimum = value; }
        }

        [DataProperty("daily_amount")]
        public decimal? DailyAmount
        {
            get { return dailyAmount; }
            [MethodImpl(MethodImplOptions.NoInlining)] set { dailyAmount = value; }
        }

        [DataProperty("daily_count")]
        public int? DailyCount
        {
            get { return dailyCount; }
            [MethodImpl(MethodImplOptions.NoInlining)] set { dailyCount = value; }
        }

        [DataProperty("weekly_amount")]
        public decimal? WeeklyAmount
        {
            get { return weeklyAmount; }
            [MethodImpl(MethodImplOptions.NoInlining)] set { weeklyAmount = value; }
        }

        [DataProperty("weekly_count")]
        public int? WeeklyCount
        {
            get { return weeklyCount; }
            [MethodImpl(MethodImplOptions.NoInlining)] set { weeklyCount = value; }
        }

        [DataProperty("monthly_amount")]
        public decimal? MonthlyAmount
        {
            get { return monthlyAmount; }
            [MethodImpl(MethodImplOptions.NoInlining)] set { monthlyAmount = value; }
        }

        [DataProperty("monthly_count")]
        public int? MonthlyCount
        {
            get { return monthlyCount; }
            [MethodImpl(MethodImplOptions.NoInlining)] set { monthlyCount = value; }
        }

        [DataProperty("yearly_amount")]
        public decimal? YearlyAmount
        {
            get { return yearlyAmount; }
            [MethodImpl(MethodImplOptions.NoInlining)] set { yearlyAmount = value; }
        }

        [DataProperty("yearly_count")]
        public int? YearlyCount
        {
            get { return yearlyCount; }
            [MethodImpl(MethodImplOptions.NoInlining)] set { yearlyCount = value; }
        }
    }
}
