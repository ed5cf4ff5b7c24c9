/*
 * A List of IAlertDevice that also satisfies IAlertDeviceCollection. Its constructors only forward
 * to the matching List constructors.
 */
using System.Collections.Generic;
using Enterprise.Serialization;
namespace Core.Common.Public.Alerts
{
    [DataRoot]
    public class AlertDeviceCollection : List<IAlertDevice>, IAlertDeviceCollection
    {
        public AlertDeviceCollection()
        {
        }

        public AlertDeviceCollection(int capacity) : base(capacity)
        {
        }

        public AlertDeviceCollection(IEnumerable<IAlertDevice> collection) : base(collection)
        {
        }
    }
}
