using System.Runtime.CompilerServices;
using Foundation.Serialization;

namespace Foundation.ServiceModel.Clients
{
    /// <summary>
    /// Reprsents a client component that describes its size, either physical, conceptual or visual
    /// </summary>
    [DataObject]
    public class ClientComponentSize : ClientProperties, IClientComponentSize
    {
        /// <summary>
        /// Size is nullable so an unreported size stays distinct from zero. The unit is free text
        /// kept alongside it and is not checked here.
        /// </summary>
        private decimal? _size;
        private string _unit;

        /// <summary>
        /// The size of the component
        /// </summary>
        [DataProperty("size")]
        public decimal? Size {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _size = value; }
        }

        /// <summary>
        /// Gets the unit of measure of the component size
        /// </summary>
        [DataProperty("unit")]
        public string Unit {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _unit = value; }
        }
    }
}
