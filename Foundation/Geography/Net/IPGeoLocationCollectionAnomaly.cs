/*
 * An AnomalyCollection of IIPGeoLocation that also implements IIPGeoLocationCollection, so it can
 * stand wherever that interface is expected.
 */
using Foundation.Serialization;
using Foundation.ServiceModel;

namespace Foundation.Geography.Net
{
    [DataObject]
    public class IPGeoLocationCollectionAnomaly : AnomalyCollection<IIPGeoLocation>, IIPGeoLocationCollection
    {
        #region [ Constructors ]

        public IPGeoLocationCollectionAnomaly()
        {
            return;
        }

        #endregion
    }
}
