using Bank.Online.Security;
using Enterprise;
using Enterprise.Layouts;
using Enterprise.Serialization;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;

namespace Bank.Online.Transactions
{
    /// <summary>
    /// Represents settings that configure bank transaction.
    /// </summary>
    [DataRoot("settings")]
    [DataContract(Name="TransactionSettings", Namespace="urn:bank:online:transactions")]
    public class TransactionSettings
    {
        /// <summary>
        /// The transaction type identifies a setting within TransactionSettingsCollection. Update
        /// matches on it with object.Equals and never overwrites it, so changing it on a stored
        /// item changes which entry later updates reach.
        /// </summary>
        private Enum<OnlineTransactionType> transaction;
        /// <summary>
        /// Every limit is nullable, so null and zero are distinct values. Nothing in this class
        /// maps one to the other, and Update copies nulls over existing values.
        /// </summary>
        private decimal? fee;
        private decimal? transactionAmount;
        private decimal? dailyAmount;
        /// <summary>
        /// Counts are int and amounts are decimal; each period has both an amount and a count.
        /// </summary>
        private int? dailyCount;
        private decimal? weeklyAmount;
        private int? weeklyCount;
        private decimal? monthlyAmount;
        private int? monthlyCount;
        private decimal? yearlyAmount;
        private int? yearlyCount;

        /// <summary>
        /// Gets the type of transaction being set.
        /// </summary>
        [DataMember]
        [DataAttribute("type", DataSetType.ReadWrite)]
        public Enum<OnlineTransactionType> Transaction
        {
            get { return this.transaction; }
            // NoInlining keeps each setter a separate call that is never inlined into its caller.
            // The setters are protected internal, so only subclasses and the same assembly can
            // assign them.
            [MethodImpl(MethodImplOptions.NoInlining)]
            protected internal set
            {
                // assign value
                this.transaction = value;
            }
        }

        /// <summary>
        /// Gets the fee that is charged per transaction.
        /// </summary>
        [DataMember]
        [DataAttribute("fee_amount", DataSetType.ReadWrite)]
        public decimal? Fee
        {
            get { return this.fee; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            protected internal set
            {
                // assign value
                this.fee = value;
            }
        }

        /// <summary>
        /// Gets the transaction amount.
        /// </summary>
        [DataMember]
        [DataAttribute("transaction_amount", DataSetType.ReadWrite)]
        public decimal? TransactionAmount
        {
            get { return this.transactionAmount; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            protected internal set
            {
                // assign value
                this.transactionAmount = value;
            }
        }

        /// <summary>
        /// Gets the daily amount that may be transacted.
        /// </summary>
        [DataMember]
        [DataAttribute("daily_amount", DataSetType.ReadWrite)]
        public decimal? DailyAmount
        {
            get { return this.dailyAmount; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            protected internal set
            {
                // assign value
                this.dailyAmount = value;
            }
        }

        /// <summary>
        /// Gets the maximum number of transactions that may occur within one day.
        /// </summary>
        [DataMember]
        [DataAttribute("daily_count", DataSetType.ReadWrite)]
        public int? DailyCount
        {
            get { return this.dailyCount; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            protected internal set
            {
                // assign value
                this.dailyCount = value;
            }
        }

        /// <summary>
        /// Gets the amount that may be transacted within one week.
        /// </summary>
        [DataMember]
        [DataAttribute("weekly_amount", DataSetType.ReadWrite)]
        public decimal? WeeklyAmount
        {
            get { return this.weeklyAmount; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            protected internal set
            {
                // assign value
                this.weeklyAmount = value;
            }
        }

        /// <summary>
        /// Gets the maximum number of transactions that may occur within one week.
        /// </summary>
        [DataMember]
        [DataAttribute("weekly_count", DataSetType.ReadWrite)]
        public int? WeeklyCount
        {
            get { return this.weeklyCount; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            protected internal set
            {
                // assign value
                this.weeklyCount = value;
            }
        }

        /// <summary>
        /// Gets the amount that may be transacted within one month.
        /// </summary>
        [DataMember]
        [DataAttribute("monthly_amount", DataSetType.ReadWrite)]
        public decimal? MonthlyAmount
        {
            get { return this.monthlyAmount; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            protected internal set
            {
                // assign value
                this.monthlyAmount = value;
            }
        }

        /// <summary>
        /// Gets the maximum number of transactions that may occur within one month.
        /// </summary>
        [DataMember]
        [DataAttribute("monthly_count", DataSetType.ReadWrite)]
        public int? MonthlyCount
        {
            get { return this.monthlyCount; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            protected internal set
            {
                // assign value
                this.monthlyCount = value;
            }
        }

        /// <summary>
        /// Gets the amount that may be transacted within one year.
        /// </summary>
        [DataMember]
        [DataAttribute("yearly_amount", DataSetType.ReadWrite)]
        public decimal? YearlyAmount
        {
            get { return this.yearlyAmount; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            protected internal set
            {
                // assign value
                this.yearlyAmount = value;
            }
        }

        /// <summary>
        /// Gets the maximum number of transactions that may occur within one year.
        /// </summary>
        [DataMember]
        [DataAttribute("yearly_count", DataSetType.ReadWrite)]
        public int? YearlyCount
        {
            get { return this.yearlyCount; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            protected internal set
            {
                // assign value
                this.yearlyCount = value;
            }
        }
    }
}
