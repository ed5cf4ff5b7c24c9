using Foundation.Serialization;
using Foundation.Serialization.Json;
using System.Runtime.CompilerServices;

namespace Foundation.Configuration
{
    /// <summary>
    /// Class JsonFileConfiguration.
    /// </summary>
    [ DataObject( "file.json" ) ]
    public partial class JsonFileConfiguration : PhysicalFileConfiguration
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="JsonFileConfiguration"/> class.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        public JsonFileConfiguration()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="JsonFileConfiguration"/> class.
        /// </summary>
        /// <param name="location">The location.</param>
        [MethodImpl( MethodImplOptions.NoInlining )]
        public JsonFileConfiguration( string location )
        {
            // The location is assigned to FileLocation exactly as given; this constructor itself
            // does no null, empty or file-existence check on it.
            FileLocation = location;
        }
    }
}
