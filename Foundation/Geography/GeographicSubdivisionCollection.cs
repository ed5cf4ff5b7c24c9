/*
 * A list of GeographicSubdivision entries, serialized as "subdivisions", and the type of
 * IPGeoLocation.Subdivisions. The constructors forward to List: empty, presized by capacity, or
 * filled from an existing sequence.
 */
using System;
using System.Collections.Generic;

using Foundation.Serialization;

namespace Foundation.Geography
{
    [DataObject("subdivisions")]
    public class GeographicSubdivisionCollection : List<GeographicSubdivision>
    {
        #region [ Constructors ]

        public GeographicSubdivisionCollection()
        {
            return;
        }

        public GeographicSubdivisionCollection(Int32 capacity)
            : base(capacity)
        {
            return;
        }

        /// <summary>
        /// The given sequence is copied into a new list, but the GeographicSubdivision objects
        /// themselves are shared, not cloned. A null sequence makes the base throw
        /// ArgumentNullException.
        /// </summary>
        public GeographicSubdivisionCollection(IEnumerable<GeographicSubdivision> collection)
            : base(collection)
        {
            return;
        }

        #endregion

        #region [ Public Methods ]

        public virtual void CopyTo(GeographicSubdivisionCollection destination)
        {
            return;
        }

        #endregion
    }
}
