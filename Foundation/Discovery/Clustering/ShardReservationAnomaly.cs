/*
 * An anomaly that also acts as a shard reservation, taking Id and Uri from the
 * ShardReservationAnomaly that GetInnerException returns, cast to IShardReservation.
 */
using System;
using Foundation.Serialization;
using Foundation.ServiceModel;

namespace Foundation.Discovery.Clustering
{
    [DataObject]
    public class ShardReservationAnomaly : Anomaly, IShardReservation
    {
        /// <summary>
        /// Explicit implementation, so Id and Uri are reachable only through an IShardReservation
        /// reference.
        /// </summary>
        uint IShardReservation.Id
        {
            get
            {
                return ((IShardReservation)GetInnerException<ShardReservationAnomaly>()).Id;
            }
        }

        string IShardReservation.Uri
        {
            get
            {
                return ((IShardReservation)GetInnerException<ShardReservationAnomaly>()).Uri;
            }
        }

    }
}
