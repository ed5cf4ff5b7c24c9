/*
 * Adds no members; it lets an AnomalyCollection of contact subscriptions serve as an
 * IAlertContactSubscriptionCollection.
 */
using Enterprise.Serialization;
using Core.Anomalies;
namespace Core.Common.Public.Alerts
{
    [DataRoot]
    public class AlertContactSubscriptionAnomalyCollection : AnomalyCollection<IAlertContactSubscription>,
        IAlertContactSubscriptionCollection
    {
    }
}
