using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using Enterprise.Serialization;
namespace Enterprise.Security
{
    [DataRoot("device")]
    [DataContract(Name = "DeviceProfile", Namespace = "urn:enterprise:security")]
    public class DeviceProfile
    {
        #region Public Constructor

        public DeviceProfile() { }

        #endregion

        #region Private Fields

        private bool? _DoNotTrack;

        private DeviceToken _Token;

        private string _UserAgent;

        private string _Tag;

        private string _Manufacturer;

        private DeviceComponent _Model;

        private BiometricsAvailability _Biometrics;

        private DeviceComponent _OperatingSystem;

        private DeviceComponent _Application;

        private DeviceComponent _LayoutEngine;

        private ParametersDictionary _Fingerprint;

        private ParametersDictionary _Parameters;

        #endregion

        #region Public Properties

        [DataProperty("do_not_track", DataSetType.Local)]
        [DataMember]
        public bool? DoNotTrack
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { }
        }

        [DataProperty("token", DataSetType.Local)]
        [DataMember]
        public DeviceToken Token
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { }
        }

        [DataProperty("userAgent", DataSetType.Local)]
        [DataMember]
        public string UserAgent
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { }
        }

        [DataProperty("tag", DataSetType.Local)]
        [DataMember]
        public string Tag
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { }
        }

        [DataProperty("manufacturer", DataSetType.Local)]
        [DataMember]
        public string Manufacturer
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { }
        }

        [DataProperty("model", DataSetType.Local)]
        [DataMember]
        public DeviceComponent Model
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { }
        }

        [DataProperty("biometrics", DataSetType.Local)]
        [DataMember]
        public BiometricsAvailability Biometrics
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { }
        }

        [DataProperty("operatingSystem", DataSetType.Local)]
        [DataMember]
        public DeviceComponent OperatingSystem
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { }
        }

        [DataProperty("application", DataSetType.Local)]
        [DataMember]
        public DeviceComponent Application
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { }
        }

        [DataProperty("layoutEngine", DataSetType.Local)]
        [DataMember]
        public DeviceComponent LayoutEngine
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { }
        }

        [DataProperty("fingerprint", DataSetType.Local)]
        [DataMember]
        public ParametersDictionary Fingerprint
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            private set { }
        }

        [DataProperty("parameters", DataSetType.Local)]
        [DataMember]
        public ParametersDictionary Parameters
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            private set { }
        }

        #endregion
    }
}
