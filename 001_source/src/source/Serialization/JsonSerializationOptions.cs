using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace Enterprise.Serialization {
    public class JsonSerializationOptions {

        // data
        string _format;
        Type _assignableFrom;
        bool? _emitNulls;
        List<DataSetType> _outputData = new List<DataSetType>();
        List<string> _outputCustom = new List<string>();

        // constructor
        [MethodImpl(MethodImplOptions.NoInlining)]
        public JsonSerializationOptions() { }

        // properties
        public string Format {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {

                // validate
                Contract.NotEmpty(nameof(value), value);

                // set
                _format = value;
            }
        }

        public Type AssignableFrom {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {

                // validate
                Contract.NotNull(nameof(value), value);

                // set
                _assignableFrom = value;
            }
        }

        public bool? EmitNulls {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _emitNulls = value; }
        }

        public List<DataSetType> OutputData {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _outputData = value; }
        }

        public List<string> OutputCustom {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _outputCustom = value; }
        }
    }
}
