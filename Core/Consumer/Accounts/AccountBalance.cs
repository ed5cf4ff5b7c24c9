/*
 * Holds one account's balance figures in seven nullable fields, each exposed through a property
 * that reads or writes its field with no checks or conversion. Each property carries a
 * DataProperty attribute naming its key, and the class carries a DataRoot attribute named
 * "balance". FinancialAccount.Balance holds an instance under the key "balance". Every field is
 * nullable and the constructor sets nothing, so a new instance reports null for all values until
 * they are assigned, and readers must treat null as not supplied rather than as zero.
 */
using System;
using Enterprise.Serialization;
using System.Runtime.CompilerServices;

namespace Core.Consumer.Accounts
{
    [DataRoot("balance")]
    public partial class AccountBalance
    {
        private DateTime? _asOf;
        private bool? _protected;
        /// <summary>
        /// The five amounts are decimal?, so an amount of 0 and an absent amount stay distinct. No
        /// property computes one from another; for example, Current is never derived from Posted
        /// and Pending.
        /// </summary>
        private decimal? _limit;
        private decimal? _posted;
        private decimal? _pending;
        private decimal? _current;
        private decimal? _reserved;

        /// <summary>
        /// This is the only property here whose attribute adds Format = "date"; the amount and flag
        /// properties pass no format.
        /// </summary>
        [DataProperty("as_of", DataSetType.ObjectProperty, DataSetType.Request, Format = "date")]
        public DateTime? AsOf
        {
            // NoInlining, used on every accessor and on the constructor, keeps each one a real
            // method call that the JIT will not fold into its caller.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _asOf;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _asOf = value;
            }
        }
        [DataProperty("protected", DataSetType.ObjectProperty, DataSetType.Request)]
        public bool? Protected
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _protected;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _protected = value;
            }
        }
        [DataProperty("limit", DataSetType.ObjectProperty, DataSetType.Request)]
        public decimal? Limit
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _limit;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _limit = value;
            }
        }
        [DataProperty("posted", DataSetType.ObjectProperty, DataSetType.Request)]
        public decimal? Posted
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _posted;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _posted = value;
            }
        }
        [DataProperty("pending", DataSetType.ObjectProperty, DataSetType.Request)]
        public decimal? Pending
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _pending;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _pending = value;
            }
        }
        [DataProperty("current", DataSetType.ObjectProperty, DataSetType.Request)]
        public decimal? Current
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _current;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _current = value;
            }
        }
        [DataProperty("reserved", DataSetType.ObjectProperty, DataSetType.Request)]
        public decimal? Reserved
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _reserved;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _reserved = value;
            }
        }

        /// <summary>
        /// The constructor is empty, so all seven fields keep their default of null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public AccountBalance()
        {
        }
    }
}
