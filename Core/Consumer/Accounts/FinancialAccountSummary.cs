/*
 * Pairs a snapshot string with a collection of accounts, both stored and returned without checks.
 * Accounts is typed as IFinancialAccountCollection, so it can hold either a
 * FinancialAccountCollection or a FinancialAccountCollectionAnomaly.
 */
using Enterprise.Serialization;
using System.Runtime.CompilerServices;

namespace Core.Consumer.Accounts
{
    [DataRoot]
    public partial class FinancialAccountSummary
        :  IFinancialAccountSummary
    {
        private string _snapshot;
        private IFinancialAccountCollection _accounts;

        [DataProperty("snapshot", DataSetType.ObjectProperty, DataSetType.Request)]
        public string Snapshot
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _snapshot;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _snapshot = value;
            }
        }
        /// <summary>
        /// May be null until set, and it is never filled from Snapshot or the reverse. The
        /// collection is held by reference, so adding to it after assignment changes what this
        /// summary returns.
        /// </summary>
        [DataProperty("accounts", DataSetType.ObjectProperty, DataSetType.Request)]
        public IFinancialAccountCollection Accounts
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _accounts;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _accounts = value;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public FinancialAccountSummary()
        {
        }
    }
}
