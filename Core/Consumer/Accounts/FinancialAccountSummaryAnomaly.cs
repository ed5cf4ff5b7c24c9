/*
 * An Anomaly that answers IFinancialAccountSummary with null for both Snapshot and Accounts.
 * Because the members are explicit, they are reached only through the interface, and callers must
 * check Accounts for null before iterating.
 */
using Core.Anomalies;
using Enterprise.Serialization;

using System.Runtime.CompilerServices;
namespace Core.Consumer.Accounts
{
    [DataRoot]
    public partial class FinancialAccountSummaryAnomaly
        : Anomaly, IFinancialAccountSummary
    {
        string IFinancialAccountSummary.Snapshot
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return default(string);
            }
        }

        IFinancialAccountCollection IFinancialAccountSummary.Accounts
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return default(IFinancialAccountCollection);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public FinancialAccountSummaryAnomaly()
        {
        }
    }
}
