/*
 * The result of an IP lookup. It holds the address, an ISO code, a description, an optional
 * NetworkType, a coordinate point, a list of subdivisions and a list of boundary points. It
 * implements IIPGeoLocation, so IPGeoLocationCollection can hold it side by side with
 * IPGeoLocationAnomaly entries.
 */
using System.Net;

using Foundation.Serialization;

namespace Foundation.Geography.Net
{
    [DataObject]
    public class IPGeoLocation : IIPGeoLocation
    {
        #region [ Members ]

        private string _isoCode;
        private string _description;
        private NetworkType? _networkType;
        private GeographicPoint _coordinates;
        private GeographicSubdivisionCollection _subdivisions;
        private GeographicBoundsCollection _boundaries;

        #endregion

        #region [ Properties ]

        [DataProperty("ip")]
        public IPAddress IP { get; set; }

        [DataProperty("iso_code")]
        public string ISOCode { get { return _isoCode; } set { _isoCode = value; } }

        [DataProperty("description")]
        public string Description { get { return _description; } set { _description = value; } }

        /// <summary>
        /// Null here means no network type was set. The implicit parameterless constructor leaves
        /// every property null.
        /// </summary>
        [DataProperty("network_type")]
        public NetworkType? NetworkType { get { return _networkType; } set { _networkType = value; } }

        [DataProperty("coordinates")]
        public GeographicPoint Coordinates { get { return _coordinates; } set { _coordinates = value; } }

        /// <summary>
        /// Both collection properties start null rather than empty, so code that adds entries must
        /// first assign a new collection.
        /// </summary>
        [DataProperty("subdivisions")]
        public GeographicSubdivisionCollection Subdivisions { get { return _subdivisions; } set { _subdivisions = value; } }

        [DataProperty("boundaries")]
        public GeographicBoundsCollection Boundaries { get { return _boundaries; } set { _boundaries = value; } }

        #endregion
    }
}
