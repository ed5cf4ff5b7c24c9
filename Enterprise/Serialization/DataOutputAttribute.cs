/*
 * Collects output data-set choices on a serialization attribute and copies them onto a map.
 * Write-only properties feed a DataSetType list and a list of custom names through AppendDataSets.
 * AppendOutput first hands the inherit flag to InheritHelper, then passes the map's existing sets,
 * then this attribute's sets, to the map's OutputData and OutputCustom.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;

namespace Enterprise.Serialization {
    public abstract partial class DataOutputAttribute : DataSetAttribute {

        // data
        List<DataSetType> _outputData;
        bool _inheritOutputData;
        List<string> _outputCustom;

        // properties
        public bool InheritOutput { get { return _inheritOutputData; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _inheritOutputData = value; }
        }

        /// <summary>
        /// Write-only: each assignment passes the field by reference to AppendDataSets, so that
        /// call can create or replace the list as well as fill it.
        /// </summary>
        public DataSetType OutputSets {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { AppendDataSets(ref _outputData, value); }
        }

        public bool OutputContent {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {
                // Only true adds Content; assigning false is ignored and removes nothing already
                // added.
                if (value)
                    AppendDataSets(ref _outputData, DataSetType.Content);
            }
        }

        public bool OutputHeaders {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {
                if (value)
                    AppendDataSets(ref _outputData, DataSetType.Header);
            }
        }

        public bool OutputVerbose {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {
                if (value)
                    AppendDataSets(ref _outputData, DataSetType.Verbose);
            }
        }

        /// <summary>
        /// Getter joins the custom names with commas, e.g. a list holding "a" and "b" reads back as
        /// "a,b"; it returns null before any list exists and an empty string for an empty list.
        /// </summary>
        public string OutputCustom { get { return _outputCustom == null ? null : string.Join(",", _outputCustom); }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { AppendDataSets(ref _outputCustom, value); }
        }

        // methods
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AppendOutput(IDataOutputMap map) {

            // assert
            Contract.NotNull(nameof(map), map);

            // call
            InheritHelper(map, _inheritOutputData);

            // add
            AppendDataSets(map, map.OutputData, DataSetType.Inherit);
            AppendDataSets(map, map.OutputCustom, null);
            // This attribute's own sets are passed after InheritHelper and after the map's
            // existing sets, so they are always handled last.
            AppendDataSets(map, map.OutputData, _outputData, DataSetType.Inherit);
            AppendDataSets(map, map.OutputCustom, _outputCustom, null);
        }

        // constructor
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected DataOutputAttribute() { }
    }
}
