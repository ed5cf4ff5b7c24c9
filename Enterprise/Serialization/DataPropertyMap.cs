/*
 * Holds per-property serialization settings on top of the output choices from DataOutputMap: an
 * IgnoreAfter integer, a derived-type flag and enumeration rules.
 */
using System.Runtime.CompilerServices;

namespace Enterprise.Serialization {
    public partial class DataPropertyMap : DataOutputMap {

        // data
        int _ignoreAfter;
        bool _allowDerivedTypes;
        DataEnumerationRules _enumeration;

        /// <summary>
        /// Internal, so only code in this assembly can create property maps.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal DataPropertyMap() : base() { }

        // properties
        public int IgnoreAfter { get { return _ignoreAfter; }
            // No range check: any int, negative ones included, is stored; an unassigned value is
            // 0.
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _ignoreAfter = value; }
        }

        public bool AllowDerivedTypes { get { return _allowDerivedTypes; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _allowDerivedTypes = value; }
        }

        public DataEnumerationRules Enumeration { get { return _enumeration; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _enumeration = value; }
        }
    }
}
