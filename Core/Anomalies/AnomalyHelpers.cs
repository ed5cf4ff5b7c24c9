/*
 * Appends raised anomaly details to a container by calling Merge on the container's own Anomalies
 * collection. How duplicates are combined is left to that collection.
 */
using Core.Anomalies;

using System.Collections.Generic;

namespace Core.Anomalies
{
    public static class AnomalyHelpers
    {
        #region Methods

        public
        static
        void
        Append
        (
            IAnomalyContainer destination,
            IEnumerable<IAnomalyDetail> raised
        )
        {
            destination.Anomalies.Merge (raised);
        }

        #endregion
    }
}
