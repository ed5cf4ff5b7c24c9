using System.Runtime.CompilerServices;
using Foundation.Serialization;

namespace Foundation.ServiceModel.Clients
{
    /// <summary>
    /// Represents a component of a client that describes its geometric area in its two dimensions
    /// </summary>
    [DataObject]
    public class ClientComponentArea : ClientProperties, IClientComponentArea
    {
        /// <summary>
        /// Each dimension is held as its own size object and set independently. They serialize
        /// under the keys "height" and "width".
        /// </summary>
        private IClientComponentSize _height;
        private IClientComponentSize _width;

        /// <summary>
        /// Gets the height of the client component
        /// </summary>
        [DataProperty("height")]
        public IClientComponentSize Height {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _height = value; }
        }

        /// <summary>
        /// Gets the width of the client component
        /// </summary>
        [DataProperty("width")]
        public IClientComponentSize Width {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _width = value; }
        }
    }
}
