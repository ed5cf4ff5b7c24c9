using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;

namespace Enterprise.Serialization {

    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field, AllowMultiple = false)]
    public class DataPropertyAttribute : DataOutputAttribute {

        // data
        string _namespace;
        string _format;
        int _order;
        int _ignoreAfter;
        bool _isRequired;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public DataPropertyAttribute() { }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public DataPropertyAttribute(string name, DataSetType partOf = DataSetType.Content, DataSetType output = DataSetType.Inherit) { }

        // properties
        public string Format {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {

                // validate
                Contract.NotNull(nameof(value), value);

                // set
                _format = value;
            }
        }

        public string Namespace {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {

                // validate
                Contract.NotNull(nameof(value), value);

                // set
                _namespace = value;
            }
        }

        public int Order {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {
                Contract.AtLeast(nameof(value), value, 0);
                _order = value;
            }
        }

        public int IgnoreAfter {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _ignoreAfter = value; }
        }

        public bool IsRequired {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _isRequired = value; }
        }
    }
}
