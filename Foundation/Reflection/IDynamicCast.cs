namespace Foundation.Reflection
{
    using System;
    using System.Runtime.CompilerServices;

    /// <summary>
    /// Defines an interface for a type which supports dynamic casting.
    /// </summary>
    public interface IDynamicCast
    {
        /// <summary>
        /// Returns the underlying type which is represented by the <see cref="IDynamicCast"/> instance.
        /// </summary>
        Type TypeInfo { [MethodImpl( MethodImplOptions.NoInlining )] get; }
        /// <summary>
        /// Returns true if the underlying type represented is a primitive type.
        /// </summary>
        bool IsPrimitive { [MethodImpl( MethodImplOptions.NoInlining )] get; }
        /// <summary>
        /// Returns true if the supported instance can be parsed.
        /// </summary>
        bool IsParsable { [MethodImpl( MethodImplOptions.NoInlining )] get; }

        /// <summary>
        /// Casts an object of one type to another of an explicit type.
        /// </summary>
        /// <param name="value">The value to cast.</param>
        /// <param name="resultType">The Type to cast the object to.</param>
        [MethodImpl( MethodImplOptions.NoInlining )]
        object ExplicitCast(object value, Type resultType);

        /// <summary>
        /// Attempts to cast an object of one type to another of an explicit type.
        /// </summary>
        /// <param name="value">The value to cast.</param>
        /// <param name="resultType">The Type to cast the object to.</param>
        /// <param name="result">The result of the cast, or false if no cast.</param>
        [MethodImpl( MethodImplOptions.NoInlining )]
        bool TryExplicitCast(object value, Type resultType, out object result);

        /// <summary>
        /// Casts an object of one type to another.
        /// </summary>
        /// <param name="value">The value to cast.</param>
        [MethodImpl( MethodImplOptions.NoInlining )]
        object ImplicitCast(object value);

        /// <summary>
        /// Attempts to cast an object of one type to another.
        /// </summary>
        /// <param name="value">The value to cast.</param>
        /// <param name="result">The result of the cast, or false if no cast.</param>
        [MethodImpl( MethodImplOptions.NoInlining )]
        bool TryImplicitCast(object value, out object result);

        /// <summary>
        /// Parses a value as the associated type.
        /// </summary>
        /// <param name="value">The string representation of a value to parse.</param>
        [MethodImpl( MethodImplOptions.NoInlining )]
        object Parse(string value);

        /// <summary>
        /// Parses a value as the associated type.
        /// </summary>
        /// <param name="value">The string representation of a value to parse.</param>
        /// <param name="format">The format of the <paramref name="value"/>.</param>
        [MethodImpl( MethodImplOptions.NoInlining )]
        object Parse(string value, string format);

        /// <summary>
        /// Parses a value as the associated type.
        /// </summary>
        /// <param name="value">The string representation of a value to parse.</param>
        /// <param name="provider">The provider for formatting the parameter provided, if any.</param>
        [MethodImpl( MethodImplOptions.NoInlining )]
        object Parse(string value, IFormatProvider provider);

        /// <summary>
        /// Parses a value as the associated type.
        /// </summary>
        /// <param name="value">The string representation of a value to parse.</param>
        /// <param name="format">The format of the <paramref name="value"/>.</param>
        /// <param name="provider">The provider for formatting the parameter provided, if any.</param>
        [MethodImpl( MethodImplOptions.NoInlining )]
        object Parse(string value, string format, IFormatProvider provider);

        /// <summary>
        /// Attempts to parse a value as the associated type.
        /// </summary>
        /// <param name="value">The string representation of a value to parse.</param>
        /// <param name="result">The resulting type instance.</param>
        /// <returns>False if the value could not be parsed, or true.</returns>
        [MethodImpl( MethodImplOptions.NoInlining )]
        bool TryParse(string value, out object result);

        /// <summary>
        /// Attempts to parse a value as the associated type.
        /// </summary>
        /// <param name="value">The string representation of a value to parse.</param>
        /// <param name="format">The format of the <paramref name="value"/>.</param>
        /// <param name="result">The resulting type instance.</param>
        /// <returns>False if the value could not be parsed, or true.</returns>
        [MethodImpl( MethodImplOptions.NoInlining )]
        bool TryParse(string value, string format, out object result);

        /// <summary>
        /// Attempts to parse a value as the associated type.
        /// </summary>
        /// <param name="value">The string representation of a value to parse.</param>
        /// <param name="provider">The provider for formatting the parameter provided, if any.</param>
        /// <param name="result">The resulting type instance.</param>
        /// <returns>False if the value could not be parsed, or true.</returns>
        [MethodImpl( MethodImplOptions.NoInlining )]
        bool TryParse(string value, IFormatProvider provider, out object result);

        /// <summary>
        /// Attempts to parse a value as the associated type.
        /// </summary>
        /// <param name="value">The string representation of a value to parse.</param>
        /// <param name="format">The format of the <paramref name="value"/>.</param>
        /// <param name="provider">The provider for formatting the parameter provided, if any.</param>
        /// <param name="result">The resulting type instance.</param>
        /// <returns>False if the value could not be parsed, or true.</returns>
        [MethodImpl( MethodImplOptions.NoInlining )]
        bool TryParse(string value, string format, IFormatProvider provider, out object result);
    }
}
