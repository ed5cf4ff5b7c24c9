/*
 * A list of GeographicPoint values labelled "bounds" for Foundation.Serialization. It is the type
 * of both GeographicGeometry.Bounds and IPGeoLocation.Boundaries. The constructors pass straight
 * to List: empty, presized, or filled from a sequence.
 */
using System;
using System.Collections.Generic;

using Foundation.Serialization;

namespace Foundation.Geography
{
    [DataObject("bounds")]
    public class GeographicBoundsCollection : List<GeographicPoint>
    {
        #region [ Constructors ]

        public GeographicBoundsCollection()
        {
            return;
        }

        /// <summary>
        /// A negative capacity makes the List base throw ArgumentOutOfRangeException. Capacity only
        /// presizes the storage, so Count still starts at zero.
        /// </summary>
        public GeographicBoundsCollection(Int32 capacity)
            : base(capacity)
        {
            return;
        }

        public GeographicBoundsCollection(IEnumerable<GeographicPoint> collection)
            : base(collection)
        {
            return;
        }

        #endregion

        #region [ Public Methods ]

        public virtual void CopyTo(GeographicBoundsCollection destination)
        {
            return;
        }

        #endregion
    }
}
