/*
 * Adds no members; it lets an AnomalyCollection of devices serve as an IAlertDeviceCollection.
 */
using Enterprise.Serialization;
using Core.Anomalies;
namespace Core.Common.Public.Alerts
{
    [DataRoot]
    public class AlertDeviceAnomalyCollection : AnomalyCollection<IAlertDevice>, IAlertDeviceCollection
    {
    }
}
