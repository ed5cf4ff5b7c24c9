/*
 * Identifies why a day event happened by an optional Guid id, a uri and a name, each read as an
 * Input attribute and declared as a WCF data member. LocationDayEvent holds one of these in its
 * Reason property.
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
    [DataContract(Name = "LocationDayEventReason", Namespace = "http://schemas.sytador.com/bank/online/org")]
    public class LocationDayEventReason
    {
        /// <summary>
        /// Nullable, so a reason can carry only a uri or a name and leave the id unset.
        /// </summary>
        private Guid? id = null;
        private string uri = null;
        private string name = null;

        [DataMember()]
        [DataAttribute("id", DataSetType.Input)]
        public Guid? Id
        {
            get { return this.id; }
            set { this.id = value; }
        }

        [DataMember()]
        [DataAttribute("uri", DataSetType.Input)]
        public string Uri
        {
            get { return this.uri; }
            set
            {
                this.uri = value;
            }
        }

        [DataMember()]
        [DataAttribute("name", DataSetType.Input)]
        public string Name
        {
            get { return this.name; }
            set { this.name = value; }
        }
    }
}
