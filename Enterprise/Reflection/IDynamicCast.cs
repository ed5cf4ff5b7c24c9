/*
 * Contract for casting and parsing values of a described type at runtime. TypeBase and TypeDetail
 * give that type as a Type and as a TypeInfo, and IsPrimitive and IsParsable are flags. Each cast
 * and parse comes as a form that returns the object directly and a Try form that returns a bool
 * and hands the object out through an out parameter.
 */
using System;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace Enterprise.Reflection
{
    public interface IDynamicCast
    {
        Type TypeBase { [MethodImpl(MethodImplOptions.NoInlining)] get; }

        TypeInfo TypeDetail { [MethodImpl(MethodImplOptions.NoInlining)] get; }

        bool IsPrimitive { [MethodImpl(MethodImplOptions.NoInlining)] get; }

        bool IsParsable { [MethodImpl(MethodImplOptions.NoInlining)] get; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        object ExplicitCast(object value, Type resultType);

        [MethodImpl(MethodImplOptions.NoInlining)]
        bool TryExplicitCast(object value, Type resultType, out object result);

        /// <summary>
        /// Unlike ExplicitCast, this takes no result type, so any target type must come from the
        /// implementing object.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        object ImplicitCast(object value);

        [MethodImpl(MethodImplOptions.NoInlining)]
        bool TryImplicitCast(object value, out object result);

        /// <summary>
        /// The four Parse overloads cover each mix of an optional format string and an
        /// IFormatProvider; TryParse repeats the same four combinations.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        object Parse(string value);

        [MethodImpl(MethodImplOptions.NoInlining)]
        object Parse(string value, string format);

        [MethodImpl(MethodImplOptions.NoInlining)]
        object Parse(string value, IFormatProvider provider);

        [MethodImpl(MethodImplOptions.NoInlining)]
        object Parse(string value, string format, IFormatProvider provider);


        [MethodImpl(MethodImplOptions.NoInlining)]
        bool TryParse(string value, out object result);

        [MethodImpl(MethodImplOptions.NoInlining)]
        bool TryParse(string value, string format, out object result);

        [MethodImpl(MethodImplOptions.NoInlining)]
        bool TryParse(string value, IFormatProvider provider, out object result);

        [MethodImpl(MethodImplOptions.NoInlining)]
        bool TryParse(string value, string format, IFormatProvider provider, out object result);
    }
}
