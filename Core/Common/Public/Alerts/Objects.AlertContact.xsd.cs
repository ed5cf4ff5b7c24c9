/*
 * Carries one alert contact: an id, a contact type, an address, a tag and the contact's own
 * AlertSubscriptionCollection, each mapped to a DataProperty key. It implements IAlertContact, so
 * it can sit in either AlertContactCollection or AlertContactAnomalyCollection.
 */
using Enterprise.Serialization;
namespace Core.Common.Public.Alerts
{
    [DataRoot]
    public class AlertContact : IAlertContact
    {
        private string idField;

        private AlertContactType typeField;

        private string addressField;

        private string tagField;

        /// <summary>
        /// Starts null because no constructor creates it, so callers must assign it, or check for
        /// null, before adding subscriptions.
        /// </summary>
        private AlertSubscriptionCollection subscriptionsField;

        [DataProperty("id", DataSetType.Always, DataSetType.None)]
        public string Id
        {
            get { return idField; }
            set { idField = value; }
        }

        [DataProperty("type", DataSetType.Always, DataSetType.None)]
        public AlertContactType Type
        {
            get { return typeField; }
            set { typeField = value; }
        }

        [DataProperty("address", DataSetType.Always, DataSetType.None)]
        public string Address
        {
            get { return addressField; }
            set { addressField = value; }
        }

        [DataProperty("tag", DataSetType.Always, DataSetType.None)]
        public string Tag
        {
            get { return tagField; }
            set { tagField = value; }
        }

        [DataProperty("subscriptions", DataSetType.Always, DataSetType.None)]
        public AlertSubscriptionCollection Subscriptions
        {
            get { return subscriptionsField; }
            set { subscriptionsField = value; }
        }
    }
}
