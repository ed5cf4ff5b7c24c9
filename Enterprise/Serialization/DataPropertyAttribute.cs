/*
 * Defines an attribute that can be placed once on a property or field to carry serialization
 * settings: a format string, a namespace, an order, an ignore-after value and a required flag. The
 * named constructor passes the name and the set/get DataSetType modes to DataOutputAttribute, with
 * Content for set and Inherit for get by default. Format and Namespace check each value with
 * Contract.NotNull before storing it, and Order checks it with Contract.AtLeast against 0.
 * IgnoreAfter and IsRequired store any value.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;

namespace Enterprise.Serialization {

    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field, AllowMultiple = false)]
    public partial class DataPropertyAttribute : DataOutputAttribute {

        // data
        string _namespace;
        string _format;
        /// <summary>
        /// Stays 0 unless Order is assigned, so members without an explicit order all share
        /// position 0.
        /// </summary>
        int _order;
        int _ignoreAfter;
        bool _isRequired;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public DataPropertyAttribute() { }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public DataPropertyAttribute(string name, DataSetType set = DataSetType.Content, DataSetType get = DataSetType.Inherit) : base(name, set, get) { }

        // properties
        public string Format { get { return _format; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {

                // validate
                Contract.NotNull(nameof(value), value);

                // set
                _format = value;
            }
        }

        public string Namespace { get { return _namespace; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {

                // validate
                Contract.NotNull(nameof(value), value);

                // set
                _namespace = value;
            }
        }

        public int Order { get { return _order; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {
                Contract.AtLeast(nameof(value), value, 0);
                _order = value;
            }
        }

        public int IgnoreAfter { get { return _ignoreAfter; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _ignoreAfter = value; }
        }

        public bool IsRequired { get { return _isRequired; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _isRequired = value; }
        }
    }
}
