/*
 * Four feature areas marked Mask, with implicit values 0 to 3; adding a member renumbers those
 * after it.
 */
using Enterprise.Aggregation;
using Enterprise.Serialization;
using System.Runtime.Serialization;

namespace Bank.Online.Security
{
    [Mask]
    [DataContract(Name = "FeatureVisibility", Namespace = "urn:bank:online:security")]
    public enum FeatureVisibility
    {
        AccountSummary,
        BillPayments,
        Transfers,
        PendingRunningBalance
    }
}
