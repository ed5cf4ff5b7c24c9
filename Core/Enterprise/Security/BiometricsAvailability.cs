/*
 * Reports whether biometrics are available and whether they are registered, as two nullable flags
 * serialized as the attributes "available" and "registered" under the root name "biometrics".
 */
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using Enterprise.Serialization;

namespace Enterprise.Security
{
    [DataRoot("biometrics")]
    [DataContract(Name = "BiometricsAvailability", Namespace = "urn:enterprise:security")]
    public class BiometricsAvailability
    {
        #region Public Constructor

        public BiometricsAvailability() { }

        #endregion

        #region Private Fields

        /// <summary>
        /// Each flag has three states, true, false and null. Both start as null after construction,
        /// so callers must handle the unset case.
        /// </summary>
        private bool? _IsAvailable;

        private bool? _IsRegistered;

        #endregion

        #region Public Properties

        [DataAttribute("available", DataSetType.Local)]
        [DataMember]
        public bool? IsAvailable
        {
            get { return _IsAvailable; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _IsAvailable = value; }
        }

        [DataAttribute("registered", DataSetType.Local)]
        [DataMember]
        public bool? IsRegistered
        {
            get { return _IsRegistered; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _IsRegistered = value; }
        }

        #endregion
    }
}
