/*
 * Marker attribute with no data, allowed once on a property or field; being sealed, it cannot be
 * subclassed.
 */
using System;
using System.Runtime.CompilerServices;

namespace Enterprise.Serialization {

    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field, AllowMultiple = false)]
    public sealed class IgnoreDataAttribute : Attribute {

        [MethodImpl(MethodImplOptions.NoInlining)]
        public IgnoreDataAttribute() { }
    }
}
