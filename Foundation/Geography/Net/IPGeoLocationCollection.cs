/*
 * A list of IIPGeoLocation values that can mix IPGeoLocation results with IPGeoLocationAnomaly
 * entries. Like IPGeoLocationCollectionAnomaly, it implements IIPGeoLocationCollection. Its
 * constructors forward to List.
 */
using System;
using System.Collections.Generic;

using Foundation.Serialization;

namespace Foundation.Geography.Net
{
    [Serialization.DataObject]
    public class IPGeoLocationCollection : List<IIPGeoLocation>, IIPGeoLocationCollection
    {
        #region [ Constructors ]

        public IPGeoLocationCollection()
        {
            return;
        }

        public IPGeoLocationCollection(Int32 capacity)
            : base(capacity)
        {
            return;
        }

        public IPGeoLocationCollection(IEnumerable<IIPGeoLocation> collection)
            : base(collection)
        {
            return;
        }

        #endregion
    }
}
