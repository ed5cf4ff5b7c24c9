/*
 * Adds no members; it lets an AnomalyCollection of type definitions serve as an
 * IAlertTypeCollection.
 */
using Enterprise.Serialization;
using Core.Anomalies;
namespace Core.Common.Public.Alerts
{
    [DataRoot]
    public class AlertTypeAnomalyCollection : AnomalyCollection<IAlertTypeDefinition>, IAlertTypeCollection
    {
    }
}
