/*
 * Gathers the inputs of a location search: a result page, a point, an address, a distance and a
 * flag that limits results to the view port. The class has only Enterprise mapping attributes and
 * no DataContract, and every member except the flag maps as a property in both the Input and
 * Output sets.
 */
using Enterprise;
using Enterprise.Collections;
using Enterprise.Geography;
using Enterprise.Data;
using Enterprise.Serialization;
using Enterprise.ServiceModel;
using Enterprise.Security;

using Bank.Online.Geography;

namespace Bank.Online.Org
{
    [DataRoot("request")]
    public class LocationSearchRequest
    {
        /// <summary>
        /// Starts as false, so the flag is off unless it is set.
        /// </summary>
        private bool useViewPortOnly = false;
        private ResultPage page = null;
        private GeographicPoint coordinates = null;
        private MapAddress address = null;
        private GeographicDistance distance = null;

        [DataAttribute(name: "useViewPortOnly", set: DataSetType.Input)]
        public bool UseViewPortOnly
        {
            get { return useViewPortOnly; }
            set { useViewPortOnly = value; }
        }

        /// <summary>
        /// Spells out Enterprise.Serialization.DataSetType for the first set only; it is the same
        /// type the using directive imports.
        /// </summary>
        [DataProperty("page", Enterprise.Serialization.DataSetType.Input, DataSetType.Output)]
        public ResultPage Page
        {
            get { return page; }
            set { page = value; }
        }

        [DataProperty("coordinates", DataSetType.Input, DataSetType.Output)]
        public GeographicPoint Coordinates
        {
            get { return coordinates; }
            set { coordinates = value; }
        }

        [DataProperty("address", DataSetType.Input, DataSetType.Output)]
        public MapAddress Address
        {
            get { return address; }
            set { address = value; }
        }

        [DataProperty("distance", DataSetType.Input, DataSetType.Output)]
        public GeographicDistance Distance
        {
            get { return distance; }
            set { distance = value; }
        }
    }
}
