/*
 * Describes one registered device: its id, platform, name, registration and last-seen times, and
 * its DeviceSubscriptionCollection, each mapped to a DataProperty key. It implements IAlertDevice,
 * so either device collection in this namespace can hold it.
 */
using System;
using Enterprise.Serialization;
namespace Core.Common.Public.Alerts
{
    [DataRoot]
    public class AlertDevice : IAlertDevice
    {
        private string idField;

        private string platformField;

        /// <summary>
        /// Serialized under the key "name", so the property name and the key name differ.
        /// </summary>
        private string deviceNameField;

        /// <summary>
        /// DateTime is a value type, so a device never given this value reports DateTime.MinValue
        /// rather than null; the same holds for LastSeen.
        /// </summary>
        private DateTime registeredField;

        private DateTime lastSeenField;

        /// <summary>
        /// Starts null until assigned.
        /// </summary>
        private DeviceSubscriptionCollection subscriptionsField;

        [DataProperty("id", DataSetType.Always, DataSetType.None)]
        public string Id
        {
            get { return idField; }
            set { idField = value; }
        }

        [DataProperty("platform", DataSetType.Always, DataSetType.None)]
        public string Platform
        {
            get { return platformField; }
            set { platformField = value; }
        }

        [DataProperty("name", DataSetType.Always, DataSetType.None)]
        public string DeviceName
        {
            get { return deviceNameField; }
            set { deviceNameField = value; }
        }

        [DataProperty("registered", DataSetType.Always, DataSetType.None)]
        public DateTime Registered
        {
            get { return registeredField; }
            set { registeredField = value; }
        }

        [DataProperty("last_seen", DataSetType.Always, DataSetType.None)]
        public DateTime LastSeen
        {
            get { return lastSeenField; }
            set { lastSeenField = value; }
        }

        [DataProperty("subscriptions", DataSetType.Always, DataSetType.None)]
        public DeviceSubscriptionCollection Subscriptions
        {
            get { return subscriptionsField; }
            set { subscriptionsField = value; }
        }
    }
}
