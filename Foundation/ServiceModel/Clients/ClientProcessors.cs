using System.Runtime.CompilerServices;
using Foundation.Serialization;

namespace Foundation.ServiceModel.Clients
{
    /// <summary>
    /// Represents a client's processing architecture and number of logical and physical cores available
    /// </summary>
    [DataObject]
    public class ClientProcessors : ClientProperties, IClientProcessors
    {
        /// <summary>
        /// Core and thread counts are nullable so an unreported count stays distinct from zero.
        /// Nothing here ties logical threads to physical cores.
        /// </summary>
        private string _architecture;
        private int? _physicalCores;
        private int? _logicalThreads;
        /// <summary>
        /// Clock speed reuses the component size type, so its unit travels with the value instead
        /// of being fixed here.
        /// </summary>
        private IClientComponentSize _clockSpeed;

        /// <summary>
        /// Gets the architecture typye of the processor available in the client
        /// </summary>
        [DataProperty("architecture")]
        public string Architecture {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _architecture = value; }
        }

        /// <summary>
        /// Gets the number of physical cores available in the client
        /// </summary>
        [DataProperty("physical_cores")]
        public int? PhysicalCores {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _physicalCores = value; }
        }

        /// <summary>
        /// Gets the number of logical threads available in the client
        /// </summary>
        [DataProperty("logical_threads")]
        public int? LogicalThreads {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _logicalThreads = value; }
        }

        /// <summary>
        /// Gets the clock speed for the client's processor
        /// </summary>
        [DataProperty("clock_speed")]
        public IClientComponentSize ClockSpeed {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _clockSpeed = value; }
        }
    }
}
