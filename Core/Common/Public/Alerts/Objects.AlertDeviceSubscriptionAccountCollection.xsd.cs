/*
 * A List of IAlertDeviceAccountSubscriptions that also satisfies
 * IAlertDeviceSubscriptionAccountCollection, so it can hold AlertDeviceAccountSubscriptions
 * entries. Its constructors forward to List unchanged.
 */
using System.Collections.Generic;
using Enterprise.Serialization;
namespace Core.Common.Public.Alerts {
    [DataRoot]
    public class AlertDeviceSubscriptionAccountCollection : List<IAlertDeviceAccountSubscriptions>, IAlertDeviceSubscriptionAccountCollection {
        public AlertDeviceSubscriptionAccountCollection() {
        }

        public AlertDeviceSubscriptionAccountCollection(int capacity) : base(capacity) {
        }

        public AlertDeviceSubscriptionAccountCollection(IEnumerable<IAlertDeviceAccountSubscriptions> collection) : base(collection) {
        }
    }
}
