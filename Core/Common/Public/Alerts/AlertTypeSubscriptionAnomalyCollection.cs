/*
 * Serializable IAlertTypeSubscriptionCollection that takes all its behavior from AnomalyCollection
 * over IAlertTypeSubscription.
 */
using Core.Anomalies;

using Enterprise.Serialization;

namespace Core.Common.Public.Alerts
{    
    [DataRoot]
    public class AlertTypeSubscriptionAnomalyCollection : AnomalyCollection<IAlertTypeSubscription>, IAlertTypeSubscriptionCollection
    {
    }
}
