/*
 * Adds no members; it is an AnomalyCollection of account subscriptions that can serve as an
 * IAlertDeviceSubscriptionAccountCollection.
 */
using Core.Anomalies;
namespace Core.Common.Public.Alerts
{
    public class AlertDeviceSubscriptionAccountAnomalyCollection : AnomalyCollection<IAlertDeviceAccountSubscriptions>, IAlertDeviceSubscriptionAccountCollection
    {
    }
}
