using System.Runtime.CompilerServices;

namespace Enterprise.Serialization {
    public class DataPropertyMap : DataOutputMap {

        // data
        int _ignoreAfter;
        bool _allowDerivedTypes;
        DataEnumerationRules _enumeration;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal DataPropertyMap() : base() { }

        // properties
        public int IgnoreAfter {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _ignoreAfter = value; }
        }

        public bool AllowDerivedTypes {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _allowDerivedTypes = value; }
        }

        public DataEnumerationRules Enumeration {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _enumeration = value; }
        }
    }
}
