/*
 * Describes one alert type: its uri, name, summary, optional email and phone primary policies and
 * its allowed operations, each mapped to a DataProperty key. It implements IAlertTypeDefinition,
 * the type that AlertContactSubscription and AlertDeviceSubscription store and that
 * AlertTypeCollection holds.
 */
using Enterprise.Serialization;
namespace Core.Common.Public.Alerts
{
    [DataRoot]
    public class AlertTypeDefinition : IAlertTypeDefinition
    {
        private string uriField;

        private string nameField;

        private string summaryField;

        /// <summary>
        /// Both policies are nullable, so an unset policy stays null instead of taking the enum's
        /// default member. They map to the keys "primary_email" and "primary_phone", which drop the
        /// word Policy.
        /// </summary>
        private System.Nullable<AlertPrimaryPolicy> primaryEmailPolicyField;

        private System.Nullable<AlertPrimaryPolicy> primaryPhonePolicyField;

        /// <summary>
        /// Starts null until assigned, like every collection-typed field in these alert classes.
        /// </summary>
        private AllowedOperationCollection allowedOperationsField;

        [DataProperty("uri", DataSetType.Always, DataSetType.None)]
        public string Uri
        {
            get { return uriField; }
            set { uriField = value; }
        }

        [DataProperty("name", DataSetType.Always, DataSetType.None)]
        public string Name
        {
            get { return nameField; }
            set { nameField = value; }
        }

        [DataProperty("summary", DataSetType.Always, DataSetType.None)]
        public string Summary
        {
            get { return summaryField; }
            set { summaryField = value; }
        }

        [DataProperty("primary_email", DataSetType.Always, DataSetType.None)]
        public System.Nullable<AlertPrimaryPolicy> PrimaryEmailPolicy
        {
            get { return primaryEmailPolicyField; }
            set { primaryEmailPolicyField = value; }
        }

        [DataProperty("primary_phone", DataSetType.Always, DataSetType.None)]
        public System.Nullable<AlertPrimaryPolicy> PrimaryPhonePolicy
        {
            get { return primaryPhonePolicyField; }
            set { primaryPhonePolicyField = value; }
        }

        [DataProperty("allowed_operations", DataSetType.Always, DataSetType.None)]
        public AllowedOperationCollection AllowedOperations
        {
            get { return allowedOperationsField; }
            set { allowedOperationsField = value; }
        }
    }
}
