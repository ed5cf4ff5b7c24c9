using System;
using System.Runtime.CompilerServices;

namespace Enterprise.Serialization {
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field, AllowMultiple = false)]
    public sealed class DataTextAttribute : DataSetAttribute {

        // data
        int _order;
        string _format;
        bool _isRequired;
        DataValue _value;
        string _targetName;

        // constructor
        [MethodImpl(MethodImplOptions.NoInlining)]
        public DataTextAttribute() : base() { }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public DataTextAttribute(string name, DataSetType set = DataSetType.Content) : base() { }

        // properties
        public int Order {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {
                Contract.AtLeast(nameof(value), value, 0);
                _order = value;
            }
        }

        public string Format {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {

                // validate
                Contract.NotNull(nameof(value), value);

                // set
                _format = value;
            }
        }

        public bool IsRequired {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _isRequired = value; }
        }

        public DataValue Value {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _value = value; }
        }

        public string TargetName {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {

                // validate
                Contract.NotNull(nameof(value), value);

                // set
                _targetName = value;
            }
        }
    }
}
