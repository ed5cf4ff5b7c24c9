/*
 * Describes a dated event at a location, named and identified by uri, that spans a From to Thru
 * date range and carries separate lobby and drive-thru hour collections. Scalar values map as
 * Input attributes, while the two hour collections map as properties in both the Input and Output
 * sets.
 */
using System;
using System.Linq;
using System.Runtime.Serialization;

using Enterprise;
using Enterprise.Data;
using Enterprise.Serialization;
using Enterprise.ServiceModel;
using Enterprise.Security;

namespace Bank.Online.Org
{
    /// <summary>
    /// The contract name LocationEventHours differs from the class name, and serialized data uses
    /// the contract name. Renaming the class leaves the wire format intact, but changing Name
    /// breaks it.
    /// </summary>
    [DataContract (Name = "LocationEventHours", Namespace = "http://schemas.sytador.com/bank/online/org")]
    [DataRoot("event")]
    public class LocationEvent
    {
        private string uri = null;
        private string name = null;
        /// <summary>
        /// Non-nullable with no initializer, so an unset date reads as DateTime.MinValue rather
        /// than null.
        /// </summary>
        private DateTime fromDate;
        private DateTime thruDate;
        private LocationHoursCollection lobby = null;
        private LocationHoursCollection driveThru = null;

        [DataMember]
        [DataAttribute("uri", DataSetType.Input)]
        public string Uri
        {
            get { return uri; }
            set { uri = value; }
        }

        [DataMember]
        [DataAttribute("name", DataSetType.Input)]
        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        [DataMember]
        [DataAttribute(name: "from", set: DataSetType.Input, Format = "date")]
        public DateTime From
        {
            get { return fromDate; }
            set { fromDate = value; }
        }

        [DataMember]
        [DataAttribute(name: "thru", set: DataSetType.Input, Format = "date")]
        public DateTime Thru
        {
            get { return thruDate; }
            set { thruDate = value; }
        }

        [DataMember]
        [DataProperty(name: "lobby", set: DataSetType.Input, get: DataSetType.Output)]
        public LocationHoursCollection Lobby
        {
            get { return lobby; }
            set { lobby = value; }
        }

        [DataMember]
        [DataProperty(name: "drivethru", set: DataSetType.Input, get: DataSetType.Output)]
        public LocationHoursCollection DriveThru
        {
            get { return driveThru; }
            set { driveThru = value; }
        }
    }
}
