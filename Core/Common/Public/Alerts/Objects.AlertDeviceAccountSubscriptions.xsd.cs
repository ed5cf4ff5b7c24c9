/*
 * Groups device subscriptions by account: an account string plus a subscription collection, both
 * mapped to DataProperty keys.
 */
using Enterprise.Serialization;
namespace Core.Common.Public.Alerts
{
    [DataRoot]
    public class AlertDeviceAccountSubscriptions : IAlertDeviceAccountSubscriptions
    {
        private string accountField;

        /// <summary>
        /// Interface-typed, so it accepts either AlertDeviceSubscriptionCollection or
        /// AlertDeviceSubscriptionAnomalyCollection; it starts null until assigned.
        /// </summary>
        private IAlertDeviceSubscriptionCollection subscriptionsField;

        [DataProperty("account", DataSetType.Always, DataSetType.None)]
        public string Account
        {
            get { return accountField; }
            set { accountField = value; }
        }

        [DataProperty("subscriptions", DataSetType.Always, DataSetType.None)]
        public IAlertDeviceSubscriptionCollection Subscriptions
        {
            get { return subscriptionsField; }
            set { subscriptionsField = value; }
        }
    }
}
