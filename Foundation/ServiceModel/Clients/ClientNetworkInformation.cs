using System.Runtime.CompilerServices;
using Foundation.Serialization;

namespace Foundation.ServiceModel.Clients
{
    /// <summary>
    /// Represents a client's network information
    /// </summary>
    [DataObject]
    public class ClientNetworkInformation : ClientProperties, IClientNetworkInformation
    {
        /// <summary>
        /// Connectivity is free text. The address is held as an IPAddress, so both IPv4 and IPv6
        /// values fit; it serializes under "address".
        /// </summary>
        private string _connectivity;
        private System.Net.IPAddress _address;

        /// <summary>
        /// Gets the network connectivity type of the client
        /// </summary>
        [DataProperty("connectivity")]
        public string Connectivity {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _connectivity = value; }
        }

        /// <summary>
        /// Gets the IP address of the client within its network
        /// </summary>
        [DataProperty("address")]
        public System.Net.IPAddress Address {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _address = value; }
        }
    }
}
