/*
 * Returns the result of a location search and extends Ack: the page, centre point, distance, a
 * view port, a formatted address and the list of matching Location objects. Page, point and
 * distance use the same types as in LocationSearchRequest, and every member is both a WCF data
 * member and Enterprise-mapped.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

using Enterprise;
using Enterprise.Collections;
using Enterprise.Geography;
using Enterprise.Data;
using Enterprise.Serialization;
using Enterprise.ServiceModel;
using Enterprise.Security;

namespace Bank.Online.Org
{
    [DataContract(Name = "LocationSearchResponse", Namespace = "http://schemas.sytador.com/bank/online/org")]
    [DataRoot("response")]
    public class LocationSearchResponse
        : Ack
    {
        private ResultPage page = null;
        private GeographicPoint coordinates = null;
        private GeographicViewPort viewPort = null;
        private GeographicDistance distance = null;
        /// <summary>
        /// Has no initializer, but as a string field it still starts as null, like the others.
        /// </summary>
        private string formattedAddress;
        /// <summary>
        /// A plain List&lt;Location&gt; rather than a dedicated collection type; it stays null
        /// until whoever fills the response assigns a list.
        /// </summary>
        private List<Location> locations = null;

        [DataMember()]
        [DataProperty("page", DataSetType.Input, DataSetType.Output)]
        public ResultPage Page
        {
            get { return page; }
            set { page = value; }
        }

        [DataMember()]
        [DataProperty("coordinates", DataSetType.Input, DataSetType.Output)]
        public GeographicPoint Coordinates
        {
            get { return coordinates; }
            set { coordinates = value; }
        }

        [DataMember()]
        [DataProperty("viewport", DataSetType.Input, DataSetType.Output)]
        public GeographicViewPort ViewPort
        {
            get { return viewPort; }
            set { viewPort = value; }
        }

        [DataMember()]
        [DataProperty("distance", DataSetType.Input, DataSetType.Output)]
        public GeographicDistance Distance
        {
            get { return distance; }
            set { distance = value; }
        }

        /// <summary>
        /// The only scalar here, mapped as an Input attribute named formatted_address rather than
        /// as a property.
        /// </summary>
        [DataMember()]
        [DataAttribute("formatted_address", DataSetType.Input)]
        public string FormattedAddress
        {
            get { return this.formattedAddress; }
            set { this.formattedAddress = value; }
        }

        [DataMember()]
        [DataProperty ("locations", DataSetType.Input, DataSetType.Output)]
        public List<Location> Locations
        {
            get { return locations; }
            set { locations = value; }
        }
    }
}
