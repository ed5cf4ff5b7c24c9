/*
 * Plain List implementation of IAlertTypeDeviceSubscriptionCollection, serialized as a data root
 * and offering the three standard List constructors.
 */
using System.Collections.Generic;

using Core.Anomalies;

using Enterprise.Serialization;

namespace Core.Common.Public.Alerts
{   
    [DataRoot]
    public class AlertTypeDeviceSubscriptionCollection : List<IAlertTypeDeviceSubscription>, IAlertTypeDeviceSubscriptionCollection
    {
        #region Constructors

        public
        AlertTypeDeviceSubscriptionCollection
            (
            )
            {
            }

        /// <summary>
        /// The capacity only presizes storage, so the list still starts empty.
        /// </summary>
        public
        AlertTypeDeviceSubscriptionCollection
        (
            int capacity
        )
                : base (capacity)
        {
        }

        /// <summary>
        /// Copies the given items into the new list in order; a null source makes List throw
        /// ArgumentNullException.
        /// </summary>
        public
        AlertTypeDeviceSubscriptionCollection
        (
            IEnumerable<IAlertTypeDeviceSubscription> collection
        )
            : base (collection)
        {
        }

        #endregion

    }
}
