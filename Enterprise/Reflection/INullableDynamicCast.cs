/*
 * Single-member contract exposing the Type returned by NullableValueType.
 */
using System;
using System.Runtime.CompilerServices;

namespace Enterprise.Reflection
{
    public interface INullableDynamicCast
    {
        Type NullableValueType { [MethodImpl(MethodImplOptions.NoInlining)] get; }
    }
}
