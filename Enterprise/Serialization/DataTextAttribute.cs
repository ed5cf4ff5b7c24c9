/*
 * Attribute for a property or field, at most once per member, that carries text-output settings: a
 * non-negative order, a format, a required flag, a value and a target name. These sit on top of
 * the name and data set held by DataSetAttribute.
 */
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

        /// <summary>
        /// When no set is given, the member goes to DataSetType.Content.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public DataTextAttribute(string name, DataSetType set = DataSetType.Content) : base(name, set) { }

        // properties
        public int Order { get { return _order; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {
                // Rejects negatives through Contract.AtLeast with a minimum of 0; an Order that is
                // never assigned stays 0.
                Contract.AtLeast(nameof(value), value, 0);
                _order = value;
            }
        }

        public string Format { get { return _format; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {

                // validate
                Contract.NotNull(nameof(value), value);

                // set
                _format = value;
            }
        }

        public bool IsRequired { get { return _isRequired; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _isRequired = value; }
        }

        public DataValue Value { get { return _value; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _value = value; }
        }

        /// <summary>
        /// Like Format, rejects null; a TargetName that is never assigned stays null.
        /// </summary>
        public string TargetName { get { return _targetName; }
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
