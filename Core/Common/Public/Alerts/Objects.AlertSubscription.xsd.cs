/*
 * Describes one subscription: an id, two flags, an optional From/Thru date pair and its
 * AlertConditionCollection, each mapped to a DataProperty key under the root name "subscription".
 * Instances are gathered by AlertSubscriptionCollection, which both AlertContact and
 * AlertContactSubscription hold.
 */
using System;
using Enterprise.Serialization;
namespace Core.Common.Public.Alerts
{
    [DataRoot("subscription")]
    public class AlertSubscription
    {

        private string idField;

        private bool automaticField;

        /// <summary>
        /// Serialized under "primary_email", the same key AlertTypeDefinition uses for its nullable
        /// policy; here the value is a plain bool that defaults to false.
        /// </summary>
        private bool primaryEmailField;

        /// <summary>
        /// Both bounds are nullable, so either may be missing, and the class itself does not check
        /// that From comes before Thru.
        /// </summary>
        private System.Nullable<System.DateTime> fromField;

        private System.Nullable<System.DateTime> thruField;

        /// <summary>
        /// Starts null until assigned.
        /// </summary>
        private AlertConditionCollection conditionsField;

        [DataProperty("id", DataSetType.Always, DataSetType.None)]
        public string Id
        {
            get { return idField; }
            set { idField = value; }
        }

        [DataProperty("automatic", DataSetType.Always, DataSetType.None)]
        public bool Automatic
        {
            get { return automaticField; }
            set { automaticField = value; }
        }

        [DataProperty("primary_email", DataSetType.Always, DataSetType.None)]
        public bool PrimaryEmail
        {
            get { return primaryEmailField; }
            set { primaryEmailField = value; }
        }

        [DataProperty("from", DataSetType.Always, DataSetType.None)]
        public System.Nullable<System.DateTime> From
        {
            get { return fromField; }
            set { fromField = value; }
        }

        [DataProperty("thru", DataSetType.Always, DataSetType.None)]
        public System.Nullable<System.DateTime> Thru
        {
            get { return thruField; }
            set { thruField = value; }
        }

        [DataProperty("conditions", DataSetType.Always, DataSetType.None)]
        public AlertConditionCollection Conditions
        {
            get { return conditionsField; }
            set { conditionsField = value; }
        }
    }
}
