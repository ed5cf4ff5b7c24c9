// Stand-in: the great-circle distance that GeographicPoint's Earth radius constants are there for (haversine).
using System;

namespace Foundation.Geography
{
    public static class GeographicPointExtensions
    {
        public static GeographicDistance DistanceTo(this GeographicPoint from, GeographicPoint to, GeographicUnit unit = GeographicUnit.Kilometers)
        {
            double Rad(decimal degrees) => (double)degrees * Math.PI / 180.0;
            var dLat = Rad(to.Latitude - from.Latitude);
            var dLon = Rad(to.Longitude - from.Longitude);
            var a = Math.Pow(Math.Sin(dLat / 2), 2) + Math.Cos(Rad(from.Latitude)) * Math.Cos(Rad(to.Latitude)) * Math.Pow(Math.Sin(dLon / 2), 2);
            var radius = unit == GeographicUnit.Miles ? GeographicPoint.EarthRadiusInMiles : GeographicPoint.EarthRadiusInKilometers;
            return new GeographicDistance((decimal)(2 * radius * Math.Asin(Math.Min(1, Math.Sqrt(a)))), unit);
        }
    }
}
