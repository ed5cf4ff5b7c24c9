/*
 * Output attribute for types, fields and properties that forwards a null name, cast to string to
 * select the string-named base constructor, with Content and Inherit as the defaults for partOf
 * and output.
 */
using System;
using System.Runtime.CompilerServices;

namespace Enterprise.Serialization {

    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface | AttributeTargets.Struct | AttributeTargets.Field | AttributeTargets.Property, AllowMultiple = false)]
    public class DynamicDataEnumerationAttribute : DataOutputAttribute {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public DynamicDataEnumerationAttribute(DataSetType partOf = DataSetType.Content, DataSetType output = DataSetType.Inherit) : base((string)null, partOf, output) {}
    }
}
