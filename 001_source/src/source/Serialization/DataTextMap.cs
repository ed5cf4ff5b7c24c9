using System.Runtime.CompilerServices;

namespace Enterprise.Serialization {
    public class DataTextMap : DataBaseMap {

        // data
        bool _asCDataSection;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal DataTextMap() : base() { }

        // properties
        public bool AsCDataSection {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _asCDataSection = value; }
        }
    }
}
