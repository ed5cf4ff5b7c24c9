/*
 * Output attribute for one property or field, with the same defaults as the list form: partOf
 * Content, output Inherit, and an optional name.
 */
using System;
using System.Runtime.CompilerServices;

namespace Enterprise.Serialization {
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field, AllowMultiple = false)]
    public class DynamicDataPropertyAttribute : DataOutputAttribute {

        /// <summary>
        /// The unnamed form forwards null, cast to string to pick the string-named base
        /// constructor.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public DynamicDataPropertyAttribute(DataSetType partOf = DataSetType.Content, DataSetType output = DataSetType.Inherit) : base((string)null, partOf, output) { }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public DynamicDataPropertyAttribute(string name, DataSetType partOf = DataSetType.Content, DataSetType output = DataSetType.Inherit) : base(name, partOf, output) { }
    }
}
