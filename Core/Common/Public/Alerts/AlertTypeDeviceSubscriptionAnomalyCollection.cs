/*
 * Serializable IAlertTypeDeviceSubscriptionCollection that takes all its behavior from
 * AnomalyCollection over IAlertTypeDeviceSubscription.
 */
using Core.Anomalies;

using Enterprise.Serialization;

namespace Core.Common.Public.Alerts
{    
    [DataRoot]
    public class AlertTypeDeviceSubscriptionAnomalyCollection : AnomalyCollection<IAlertTypeDeviceSubscription>, IAlertTypeDeviceSubscriptionCollection
    {
    }
}
