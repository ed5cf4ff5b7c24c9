// Stand-in: the IP geolocation collection contract (its classes exist: a list and an anomaly collection).
using System.Collections.Generic;

namespace Foundation.Geography.Net
{
    public interface IIPGeoLocationCollection : IList<IIPGeoLocation> { }
}
