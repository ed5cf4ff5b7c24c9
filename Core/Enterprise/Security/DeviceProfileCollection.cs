/*
 * Serializes a list of device profiles under the root name device_profiles and adds nothing to
 * List behavior.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using Enterprise.Serialization;

namespace Enterprise.Security
{
    [DataRoot("device_profiles")]
    [CollectionDataContract(Name = "DeviceProfileCollection", Namespace = "urn:enterprise:security")]
    public class DeviceProfileCollection : List<DeviceProfile>
    {
    }
}
