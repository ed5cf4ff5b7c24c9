/*
 * Classifies a location by a name and a display text under a locationType root. It has the same
 * shape and mapping as LocationStoreType but its own contract name.
 */
using System.Runtime.Serialization;

using Enterprise;
using Enterprise.Data;
using Enterprise.Serialization;
using Enterprise.ServiceModel;
using Enterprise.Security;

namespace Bank.Online.Org
{
    [DataRoot("locationType")]
    [DataContract(Name = "LocationType", Namespace = "http://schemas.sytador.com/bank/online/org")]
    public class LocationType
    {
        private string name = null;
        private string displayAs = null;


        public static LocationType Unknown { get; }

        [DataMember()]
        [DataAttribute("name", DataSetType.Input)]
        public string Name
        {
            get { return this.name; }
            set { this.name = value; }
        }

        /// <summary>
        /// Name maps as an attribute, while DisplayAs uses DataText with no name of its own.
        /// </summary>
        [DataMember()]
        [DataText()]
        public string DisplayAs
        {
            get { return this.displayAs; }
            set { this.displayAs = value; }
        }
    }
}
