/*
 * Holds descriptive data about one client device as a plain property bag with no logic of its own.
 * Each public property reads and writes only its own private backing field. Every property carries
 * both a DataMember and a DataProperty key in the Local data set, so both serialization schemes
 * cover the same values.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using Enterprise.Serialization;
namespace Enterprise.Security
{
    /// <summary>
    /// DataRoot names the element used when a profile is the root. The DataContract name and
    /// namespace fix the contract identity, so changing either changes what serialized data must
    /// match.
    /// </summary>
    [DataRoot("device")]
    [DataContract(Name = "DeviceProfile", Namespace = "urn:enterprise:security")]
    public class DeviceProfile
    {
        #region Public Constructor

        /// <summary>
        /// Assigns nothing, so every field starts null. Consumers must therefore handle null for
        /// the token, each component and both dictionaries.
        /// </summary>
        public DeviceProfile() { }

        #endregion

        #region Private Fields

        /// <summary>
        /// Three-state value: null means no preference was recorded, which is distinct from an
        /// explicit false.
        /// </summary>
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

        /// <summary>
        /// Keys are matched exactly as written, so "do_not_track" keeps its snake_case form while
        /// the other keys are camelCase.
        /// </summary>
        [DataProperty("do_not_track", DataSetType.Local)]
        [DataMember]
        public bool? DoNotTrack
        {
            get { return _DoNotTrack; }
            // NoInlining keeps this setter a real call that the JIT never inlines into callers,
            // and every setter in the class carries it.
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _DoNotTrack = value; }
        }

        [DataProperty("token", DataSetType.Local)]
        [DataMember]
        public DeviceToken Token
        {
            get { return _Token; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _Token = value; }
        }

        [DataProperty("userAgent", DataSetType.Local)]
        [DataMember]
        public string UserAgent
        {
            get { return _UserAgent; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _UserAgent = value; }
        }

        [DataProperty("tag", DataSetType.Local)]
        [DataMember]
        public string Tag
        {
            get { return _Tag; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _Tag = value; }
        }

        [DataProperty("manufacturer", DataSetType.Local)]
        [DataMember]
        public string Manufacturer
        {
            get { return _Manufacturer; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _Manufacturer = value; }
        }

        /// <summary>
        /// Model, OperatingSystem, Application and LayoutEngine share the DeviceComponent type,
        /// while Manufacturer is a bare string.
        /// </summary>
        [DataProperty("model", DataSetType.Local)]
        [DataMember]
        public DeviceComponent Model
        {
            get { return _Model; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _Model = value; }
        }

        [DataProperty("biometrics", DataSetType.Local)]
        [DataMember]
        public BiometricsAvailability Biometrics
        {
            get { return _Biometrics; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _Biometrics = value; }
        }

        [DataProperty("operatingSystem", DataSetType.Local)]
        [DataMember]
        public DeviceComponent OperatingSystem
        {
            get { return _OperatingSystem; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _OperatingSystem = value; }
        }

        [DataProperty("application", DataSetType.Local)]
        [DataMember]
        public DeviceComponent Application
        {
            get { return _Application; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _Application = value; }
        }

        [DataProperty("layoutEngine", DataSetType.Local)]
        [DataMember]
        public DeviceComponent LayoutEngine
        {
            get { return _LayoutEngine; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _LayoutEngine = value; }
        }

        /// <summary>
        /// The setter is private and nothing in this class calls it. Outside code can change the
        /// dictionary's entries but cannot replace the dictionary, and on a newly constructed
        /// profile it is null.
        /// </summary>
        [DataProperty("fingerprint", DataSetType.Local)]
        [DataMember]
        public ParametersDictionary Fingerprint
        {
            get { return _Fingerprint; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            private set { _Fingerprint = value; }
        }

        /// <summary>
        /// Follows the same private-setter rule as Fingerprint, so callers must check for null
        /// before adding entries.
        /// </summary>
        [DataProperty("parameters", DataSetType.Local)]
        [DataMember]
        public ParametersDictionary Parameters
        {
            get { return _Parameters; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            private set { _Parameters = value; }
        }

        #endregion
    }
}
