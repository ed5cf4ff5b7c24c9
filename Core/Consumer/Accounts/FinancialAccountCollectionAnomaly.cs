/*
 * An AnomalyCollection of IFinancialAccount that also implements IFinancialAccountCollection, so
 * it can fill FinancialAccountSummary.Accounts in place of a FinancialAccountCollection.
 */
using Core.Anomalies;
using Enterprise.Serialization;

using System.Runtime.CompilerServices;
namespace Core.Consumer.Accounts
{
    [DataRoot]
    public partial class FinancialAccountCollectionAnomaly
        : AnomalyCollection<IFinancialAccount>, IFinancialAccountCollection
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public FinancialAccountCollectionAnomaly()
        {
        }
    }
}
