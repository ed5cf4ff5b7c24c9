/*
 * An Anomaly that also implements IIPGeoLocation, so a place that expects a location, such as
 * IPGeoLocationCollection, can hold an anomaly instead.
 */
using Foundation.Serialization;
using Foundation.ServiceModel;

namespace Foundation.Geography.Net
{
    [DataObject]
    public class IPGeoLocationAnomaly : Anomaly, IIPGeoLocation
    {
        #region [ Constructors ]
        public IPGeoLocationAnomaly()
        {
            return;
        }

        #endregion

        #region [ IGeoLocation Implementation ]

        /// <summary>
        /// Every IIPGeoLocation member is implemented explicitly and returns null. These values are
        /// reachable only through an interface reference, and consumers must handle null for each
        /// one.
        /// </summary>
        string IIPGeoLocation.ISOCode { get { return null; } }

        string IIPGeoLocation.Description { get { return null; } }

        NetworkType? IIPGeoLocation.NetworkType { get { return null; } }

        GeographicPoint IIPGeoLocation.Coordinates { get { return null; } }

        GeographicSubdivisionCollection IIPGeoLocation.Subdivisions { get { return null; } }

        GeographicBoundsCollection IIPGeoLocation.Boundaries { get { return null; } }

        #endregion
    }
}
