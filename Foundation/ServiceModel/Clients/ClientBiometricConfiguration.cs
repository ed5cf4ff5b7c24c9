using System.Runtime.CompilerServices;
using Foundation.Serialization;

namespace Foundation.ServiceModel.Clients
{
    /// <summary>
    /// Represents the client biometric configuration
    /// </summary>
    [DataObject]
    public class ClientBiometricConfiguration : IClientBiometricConfiguration
    {
        /// <summary>
        /// Both flags are nullable so an unreported value stays distinct from false; they serialize
        /// under the keys "available" and "registered".
        /// </summary>
        private bool? _isAvailable;
        private bool? _isRegistered;

        /// <summary>
        /// Gets a boolean indicating whether biometric detection is available on the current client
        /// </summary>
        [DataProperty("available")]
        public bool? IsAvailable
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _isAvailable = value; }
        }

        /// <summary>
        /// Gets a boolean indicating whether biometric detection is registered for the client
        /// </summary>
        [DataProperty("registered")]
        public bool? IsRegistered
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _isRegistered = value; }
        }
    }
}
