/*
 * Holds a latitude and longitude as decimals, plus an optional elevation. It is serialized as
 * "point", with the short names lat, long and elevation.
 */
using Foundation.Serialization;

namespace Foundation.Geography
{
    [DataObject("point")]
    public class GeographicPoint
    {
        #region [ Constants ]

        /// <summary>
        /// Earth radius in miles, for callers that work out distances in miles.
        /// EarthRadiusInKilometers below is the kilometer counterpart.
        /// </summary>
        public const double EarthRadiusInMiles = 3956.0;

        public const double EarthRadiusInKilometers = 6367.0;

        #endregion

        #region [ Constructors ]

        public GeographicPoint()
        {
            return;
        }

        public GeographicPoint(decimal latitude, decimal longitude)
        {
            Latitude = latitude;
            Longitude = longitude;
        }

        #endregion

        #region [ Properties ]

        [DataAttribute("lat")]
        public decimal Latitude { get; set; }

        [DataAttribute("long")]
        public decimal Longitude { get; set; }

        /// <summary>
        /// Nullable, so a point built by either constructor has no elevation until one is assigned.
        /// </summary>
        [DataAttribute("elevation")]
        public decimal? Elevation { get; set; }

        #endregion

        #region [ Methods ]

        public virtual void CopyTo(GeographicPoint destination)
        {
            return;
        }

        #endregion
    }
}
