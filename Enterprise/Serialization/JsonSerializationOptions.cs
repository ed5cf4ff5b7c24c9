/*
 * Holds JSON serialization settings: a format, an AssignableFrom type, a tri-state choice for
 * emitting nulls, and lists of built-in and custom output sets. Format must be non-empty and
 * AssignableFrom non-null, while the two list setters store whatever list they are given.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace Enterprise.Serialization {
    public partial class JsonSerializationOptions {

        // data
        string _format;
        Type _assignableFrom;
        /// <summary>
        /// Null means no explicit choice was made, which is distinct from true or false.
        /// </summary>
        bool? _emitNulls;
        /// <summary>
        /// Both lists start empty rather than null, so callers can Add to a fresh options object,
        /// such as the default one that JsonObject.Serialize creates.
        /// </summary>
        List<DataSetType> _outputData = new List<DataSetType>();
        List<string> _outputCustom = new List<string>();

        // constructor
        [MethodImpl(MethodImplOptions.NoInlining)]
        public JsonSerializationOptions() { }

        // properties
        public string Format { get { return _format; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {

                // validate
                Contract.NotEmpty(nameof(value), value);

                // set
                _format = value;
            }
        }

        public Type AssignableFrom { get { return _assignableFrom; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {

                // validate
                Contract.NotNull(nameof(value), value);

                // set
                _assignableFrom = value;
            }
        }

        public bool? EmitNulls { get { return _emitNulls; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _emitNulls = value; }
        }

        public List<DataSetType> OutputData { get { return _outputData; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _outputData = value; }
        }

        public List<string> OutputCustom { get { return _outputCustom; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _outputCustom = value; }
        }
    }
}
