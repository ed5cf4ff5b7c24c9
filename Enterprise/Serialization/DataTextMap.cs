/*
 * Text map that adds one flag, AsCDataSection, to DataBaseMap; the flag starts false, and only
 * code in this assembly can construct the map.
 */
using System.Runtime.CompilerServices;

namespace Enterprise.Serialization {
    public partial class DataTextMap : DataBaseMap {

        // data
        bool _asCDataSection;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal DataTextMap() : base() { }

        // properties
        public bool AsCDataSection { get { return _asCDataSection; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _asCDataSection = value; }
        }
    }
}
