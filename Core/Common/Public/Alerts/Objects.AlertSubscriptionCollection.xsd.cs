/*
 * A List of AlertSubscription under the root name "subscriptions". Its constructors forward to
 * List, which copies a source sequence and throws on a null one.
 */
using System.Collections.Generic;
using Enterprise.Serialization;
namespace Core.Common.Public.Alerts
{
    [DataRoot("subscriptions")]
    public class AlertSubscriptionCollection : List<AlertSubscription>
    {
        public AlertSubscriptionCollection()
        {
        }

        public AlertSubscriptionCollection(int capacity) : base(capacity)
        {
        }

        public AlertSubscriptionCollection(IEnumerable<AlertSubscription> collection) : base(collection)
        {
        }
    }
}
