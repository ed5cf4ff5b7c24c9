/*
 * Names a service offered at a location by a uri and a display name, both nullable strings
 * declared as WCF data members.
 */
using System;
using System.Runtime.Serialization;

using Enterprise;
using Enterprise.Data;
using Enterprise.Serialization;
using Enterprise.ServiceModel;
using Enterprise.Security;

namespace Bank.Online.Org
{
    [DataContract(Name = "LocationService", Namespace = "http://schemas.sytador.com/bank/online/org")]
    [DataRoot("service")]
    public class LocationService
    {
        private string uri = null;
        private string name = null;

        [DataMember]
        [DataAttribute("uri", DataSetType.Input)]
        public string Uri
        {
            get { return this.uri; }
            set { this.uri = value; }
        }

        /// <summary>
        /// Mapped with DataText and no name, unlike Uri, which carries the uri attribute name.
        /// </summary>
        [DataMember]
        [DataText()]
        public string Name
        {
            get { return this.name; }
            set { this.name = value; }
        }
    }
}
