/*
 * A List of IAlertDeviceSubscription that satisfies IAlertDeviceSubscriptionCollection, so it can
 * be stored in AlertDeviceAccountSubscriptions.Subscriptions. Its constructors forward to List.
 */
using System.Collections.Generic;
using Enterprise.Serialization;
namespace Core.Common.Public.Alerts
{
    [DataRoot]
    public class AlertDeviceSubscriptionCollection : List<IAlertDeviceSubscription>,
        IAlertDeviceSubscriptionCollection
    {
        public AlertDeviceSubscriptionCollection()
        {
        }

        public AlertDeviceSubscriptionCollection(int capacity) : base(capacity)
        {
        }

        public AlertDeviceSubscriptionCollection(IEnumerable<IAlertDeviceSubscription> collection) : base(collection)
        {
        }
    }
}
