/*
 * A List of IAlertContactSubscription that also satisfies IAlertContactSubscriptionCollection.
 * Each constructor forwards to List, which copies a source sequence and rejects a null one or a
 * negative capacity.
 */
using System.Collections.Generic;
using Enterprise.Serialization;
namespace Core.Common.Public.Alerts
{
    [DataRoot]
    public class AlertContactSubscriptionCollection : List<IAlertContactSubscription>,
        IAlertContactSubscriptionCollection
    {
        public AlertContactSubscriptionCollection()
        {
        }

        public AlertContactSubscriptionCollection(int capacity) : base(capacity)
        {
        }

        public AlertContactSubscriptionCollection(IEnumerable<IAlertContactSubscription> collection) : base(collection)
        {
        }
    }
}
