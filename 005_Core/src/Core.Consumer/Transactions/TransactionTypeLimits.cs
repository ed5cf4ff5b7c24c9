using System.Runtime.CompilerServices;
using Enterprise.Serialization;

namespace Core.Consumer.Transactions
{
    [DataRoot("settings")]
    public class TransactionTypeLimits
    {
        int? limitProfileId;
        decimal? fee;
        decimal? transactionAmount;
        decimal? transactionAmountMinimum;
        decimal? dailyAmount;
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

        [DataProperty("limit_profile_id")]
        public int? LimitProfileId
        {
            [MethodImpl(MethodImplOptions.NoInlining)] set { }
        }

        [DataProperty("fee_amount")]
        public decimal? Fee
        {
            [MethodImpl(MethodImplOptions.NoInlining)] set { }
        }

        [DataProperty("transaction_amount")]
        public decimal? TransactionAmount
        {
            [MethodImpl(MethodImplOptions.NoInlining)] set { }
        }

        [DataProperty("transaction_amount_minimum")]
        public decimal? TransactionAmountMinimum
        {
            [MethodImpl(MethodImplOptions.NoInlining)] set { }
        }

        [DataProperty("daily_amount")]
        public decimal? DailyAmount
        {
            [MethodImpl(MethodImplOptions.NoInlining)] set { }
        }

        [DataProperty("daily_count")]
        public int? DailyCount
        {
            [MethodImpl(MethodImplOptions.NoInlining)] set { }
        }

        [DataProperty("weekly_amount")]
        public decimal? WeeklyAmount
        {
            [MethodImpl(MethodImplOptions.NoInlining)] set { }
        }

        [DataProperty("weekly_count")]
        public int? WeeklyCount
        {
            [MethodImpl(MethodImplOptions.NoInlining)] set { }
        }

        [DataProperty("monthly_amount")]
        public decimal? MonthlyAmount
        {
            [MethodImpl(MethodImplOptions.NoInlining)] set { }
        }

        [DataProperty("monthly_count")]
        public int? MonthlyCount
        {
            [MethodImpl(MethodImplOptions.NoInlining)] set { }
        }

        [DataProperty("yearly_amount")]
        public decimal? YearlyAmount
        {
            [MethodImpl(MethodImplOptions.NoInlining)] set { }
        }

        [DataProperty("yearly_count")]
        public int? YearlyCount
        {
            [MethodImpl(MethodImplOptions.NoInlining)] set { }
        }
    }
}
