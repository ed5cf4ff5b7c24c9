/*
 * Plain List implementation of IAlertTypeSubscriptionCollection, serialized as a data root and
 * offering the three standard List constructors.
 */
using System.Collections.Generic;

using Core.Anomalies;

using Enterprise.Serialization;

namespace Core.Common.Public.Alerts
{   
    [DataRoot]
    public class AlertTypeSubscriptionCollection : List<IAlertTypeSubscription>, IAlertTypeSubscriptionCollection
    {
        #region Constructors

        public
        AlertTypeSubscriptionCollection
            (
            )
            {
            }

        /// <summary>
        /// The capacity only presizes storage, so the list starts empty.
        /// </summary>
        public
        AlertTypeSubscriptionCollection
        (
            int capacity
        )
                : base (capacity)
        {
        }

        /// <summary>
        /// Copies the given items in order; a null source makes List throw ArgumentNullException.
        /// </summary>
        public
        AlertTypeSubscriptionCollection
        (
            IEnumerable<IAlertTypeSubscription> collection
        )
            : base (collection)
        {
        }

        #endregion

    }
}
