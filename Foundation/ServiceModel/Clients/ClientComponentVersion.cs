using System.Runtime.CompilerServices;
using Foundation.Serialization;

namespace Foundation.ServiceModel.Clients
{
    /// <summary>
    /// Represents a client component with a specific version
    /// </summary>
    [DataObject]
    public class ClientComponentVersion : ClientProperties, IClientComponentVersion
    {
        /// <summary>
        /// Name and version are plain strings. The version is stored as given, with no parsing or
        /// ordering, and serializes under the key "version".
        /// </summary>
        private string _name;
        private string _version;

        /// <summary>
        /// Gets the name of the client component
        /// </summary>
        [DataProperty("name")]
        public string Name {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _name = value; }
        }

        /// <summary>
        /// Gets the version of the client component
        /// </summary>
        [DataProperty("version")]
        public string Version {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _version = value; }
        }
    }
}
