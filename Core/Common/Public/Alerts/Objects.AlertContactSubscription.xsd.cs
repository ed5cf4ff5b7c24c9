/*
 * Pairs an alert type definition with the subscriptions held for it, both mapped to DataProperty
 * keys. It implements IAlertContactSubscription, so either contact-subscription collection can
 * hold it.
 */
using Enterprise.Serialization;
namespace Core.Common.Public.Alerts
{
    [DataRoot]
    public class AlertContactSubscription : IAlertContactSubscription
    {
        /// <summary>
        /// Typed as the interface, so any IAlertTypeDefinition can be stored here, not only
        /// AlertTypeDefinition.
        /// </summary>
        private IAlertTypeDefinition typeField;

        private AlertSubscriptionCollection subscriptionsField;

        [DataProperty("type", DataSetType.Always, DataSetType.None)]
        public IAlertTypeDefinition Type
        {
            get { return typeField; }
            set { typeField = value; }
        }

        [DataProperty("subscriptions", DataSetType.Always, DataSetType.None)]
        public AlertSubscriptionCollection Subscriptions
        {
            get { return subscriptionsField; }
            set { subscriptionsField = value; }
        }
    }
}
