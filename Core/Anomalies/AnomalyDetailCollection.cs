/*
 * Serializable list of anomaly details. Its CopyTo appends a fresh AnomalyDetail copy of each
 * entry to another collection rather than sharing the source instances.
 */
using System;
using System.Collections.Generic;

using Core.Anomalies;

using Enterprise.Serialization;

namespace Core.Anomalies
{
    [DataRoot("anomalies")]
    public class AnomalyDetailCollection : List<IAnomalyDetail>, IAnomalyDetailCollection
    {
        #region Constructors

        public
        AnomalyDetailCollection
            (
            )
            {
            }

        public
        AnomalyDetailCollection
        (
            int capacity
        )
                : base (capacity)
        {
        }

        public
        AnomalyDetailCollection
        (
            IEnumerable<IAnomalyDetail> collection
        )
            : base (collection)
        {
        }

        #endregion

        #region Methods

        public virtual void CopyTo(ICollection<IAnomalyDetail> destination)
        {
            // A null destination turns the copy into a silent no-op rather than an error.
            if (destination == null)
            {
                return;
            }

            foreach (IAnomalyDetail anomaly in this)
            {
                // Each source entry fills its own new AnomalyDetail through its CopyTo. The
                // destination therefore gets new instances, not the source references, and the
                // items already in it are kept.
                IAnomalyDetail localCopy = new AnomalyDetail();

                anomaly.CopyTo(localCopy);

                destination.Add(localCopy);
            }
        }

        #endregion

    }
}
