/*
 * Pairs an alert type definition with a DeviceSubscriptionCollection and implements
 * IAlertDeviceSubscription. Unlike AlertContactSubscription, its subscriptions use the device
 * collection type rather than AlertSubscriptionCollection.
 */
using Enterprise.Serialization;
namespace Core.Common.Public.Alerts
{
    [DataRoot]
    public class AlertDeviceSubscription : IAlertDeviceSubscription
    {
        /// <summary>
        /// Interface-typed, so any IAlertTypeDefinition implementation can be assigned.
        /// </summary>
        private IAlertTypeDefinition typeField;

        private DeviceSubscriptionCollection subscriptionsField;

        [DataProperty("type", DataSetType.Always, DataSetType.None)]
        public IAlertTypeDefinition Type
        {
            get { return typeField; }
            set { typeField = value; }
        }

        [DataProperty("subscriptions", DataSetType.Always, DataSetType.None)]
        public DeviceSubscriptionCollection Subscriptions
        {
            get { return subscriptionsField; }
            set { subscriptionsField = value; }
        }
    }
}
