using System.Runtime.CompilerServices;
using Foundation.Serialization;

namespace Foundation.ServiceModel.Clients
{
    /// <summary>
    /// Represents a client's hardware information
    /// </summary>
    [DataObject]
    public class ClientHardwareInformation : ClientProperties, IClientHardwareInformation
    {
        private string _name;
        private string _tag;
        private string _manufacturer;
        private IClientComponentVersion _model;
        private IClientScreenCollection _screens;
        private IClientProcessors _processors;
        private IClientComponentSize _physicalMemory;
        private IClientBiometricConfiguration _biometrics;
        private int? _maximumTouchPoints;

        /// <summary>
        /// The name description of the client
        /// </summary>
        [DataProperty("name")]
        public string Name {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _name = value; }
        }

        /// <summary>
        /// Gets the client serial number
        /// </summary>
        [DataProperty("tag")]
        public string Tag {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _tag = value; }
        }

        /// <summary>
        /// Gets the name of the client manufacturer
        /// </summary>
        [DataProperty("manufacturer")]
        public string Manufacturer {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _manufacturer = value; }
        }

        /// <summary>
        /// Gets the client model and its version
        /// </summary>
        [DataProperty("model")]
        public IClientComponentVersion Model {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _model = value; }
        }

        /// <summary>
        /// Gets the collection of screens with which the client is equiped with
        /// </summary>
        [DataProperty("screens")]
        public IClientScreenCollection Screens {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _screens = value; }
        }

        /// <summary>
        /// Gets a collection of processors available in the client
        /// </summary>
        [DataProperty("processors")]
        public IClientProcessors Processors {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _processors = value; }
        }

        /// <summary>
        /// Gets the physical memory available in the client
        /// </summary>
        [DataProperty("memory")]
        public IClientComponentSize PhysicalMemory {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _physicalMemory = value; }
        }

        /// <summary>
        /// Gets the biometric configuration or capabilities of the client
        /// </summary>
        [DataProperty("biometrics")]
        public IClientBiometricConfiguration Biometrics {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _biometrics = value; }
        }

        /// <summary>
        /// Gets the maximum touch points detected or supported by the client 
        /// </summary>
        [DataProperty("max_touch_points")]
        public int? MaximumTouchPoints {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _maximumTouchPoints = value; }
        }
    }
}
