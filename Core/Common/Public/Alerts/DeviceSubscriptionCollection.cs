/*
 * List of DeviceSubscription items serialized under the "subscriptions" root, with the three
 * standard List constructors.
 */
using System.Collections.Generic;

using Enterprise.Serialization;

namespace Core.Common.Public.Alerts
{   
    [DataRoot("subscriptions")]
    public class DeviceSubscriptionCollection : List<DeviceSubscription>
    {
        #region Constructors

        public
        DeviceSubscriptionCollection
            (
            )
            {
            }

        /// <summary>
        /// The capacity only presizes storage, so the list starts empty.
        /// </summary>
        public
        DeviceSubscriptionCollection
        (
            int capacity
        )
                : base (capacity)
        {
        }

        /// <summary>
        /// Copies the given subscriptions in order; a null source makes List throw
        /// ArgumentNullException.
        /// </summary>
        public
        DeviceSubscriptionCollection
        (
            IEnumerable<DeviceSubscription> collection
        )
            : base (collection)
        {
        }

        #endregion

    }
}
