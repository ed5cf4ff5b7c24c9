/*
 * Wraps one Location for a reply and extends Ack. It uses a response root that
 * LocationSearchResponse also uses, so the root name alone does not tell the two apart.
 */
using System.Runtime.Serialization;

using Enterprise;
using Enterprise.Data;
using Enterprise.Serialization;
using Enterprise.ServiceModel;
using Enterprise.Security;

namespace Bank.Online.Org
{
    [DataContract(Name = "LocationResponse", Namespace = "http://schemas.sytador.com/bank/online/org")]
    [DataRoot("response")]
    public class LocationResponse
        : Ack
    {
        private Location location = null;

        [DataMember()]
        [DataProperty("location", DataSetType.Input, DataSetType.Output)]
        public Location Location
        {
            get { return location; }
            set { location = value; }
        }
    }
}
