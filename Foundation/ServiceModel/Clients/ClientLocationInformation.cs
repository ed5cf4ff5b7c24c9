using System.Runtime.CompilerServices;
using Foundation.Geography;
using Foundation.Serialization;

namespace Foundation.ServiceModel.Clients
{
    /// <summary>
    /// Represents the location information of a client
    /// </summary>
    [DataObject]
    public class ClientLocationInformation : ClientProperties, IClientLocationInformation
    {
        /// <summary>
        /// Code and name describe the time zone, while coordinates hold a geographic point. All
        /// three are set independently, and nothing here requires them to agree with each other.
        /// </summary>
        private string _code;
        private string _name;
        private GeographicPoint _coordinates;

        /// <summary>
        /// Gets the code that identifies the current time zone
        /// </summary>
        [DataProperty("code")]
        public string Code {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _code = value; }
        }

        /// <summary>
        /// Gets the name of the client's time zone
        /// </summary>
        [DataProperty("name")]
        public string Name {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _name = value; }
        }

        /// <summary>
        /// Gets the geographic coordinates of the client
        /// </summary>
        [DataProperty("coordinates")]
        public GeographicPoint Coordinates {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _coordinates = value; }
        }
    }
}
