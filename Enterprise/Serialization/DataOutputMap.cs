/*
 * Holds a map's output choices, DataSetType values and custom set names in hash sets plus an
 * inherit flag, and exposes them through IDataOutputMap.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;

namespace Enterprise.Serialization {
    public abstract class DataOutputMap : DataBaseMap, IDataOutputMap {

        // data
        bool _inheritOutputData;
        /// <summary>
        /// A HashSet keeps each data set at most once, so adding the same value twice leaves one
        /// entry.
        /// </summary>
        HashSet<DataSetType> _outputData;
        HashSet<string> _outputCustom;

        // properties
        public bool InheritOutput { get { return _inheritOutputData; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _inheritOutputData = value; }
        }

        /// <summary>
        /// The setter stores the given set itself, not a copy, so later changes the caller makes to
        /// it show up here.
        /// </summary>
        public HashSet<DataSetType> OutputData { get { return _outputData; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _outputData = value; }
        }

        public HashSet<string> OutputCustom { get { return _outputCustom; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _outputCustom = value; }
        }

        // constructor
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected DataOutputMap() { }
    }
}
