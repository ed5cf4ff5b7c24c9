using System;
using System.Runtime.CompilerServices;
using System.Reflection;
using System.Collections.Generic;

namespace Enterprise.Reflection
{
    /// <summary>
    /// Represents a primitive casting interface, for all primitive values and types, including: string, int, double, etc..
    /// </summary>
    public abstract partial class PrimitiveCast : IDynamicCast, IDynamicOperation
    {
        // The explicit cast method information cache.
        private Dictionary<Type, MethodInfo> _explicitCache;

        // The implicit cast method information cache.
        private Dictionary<Type, MethodInfo> _implicitCache;

        /// <summary>
        /// Returns the type associated with this instance.
        /// </summary>
        /// <returns>The type instance.</returns>
        public abstract Type TypeBase { [MethodImpl(MethodImplOptions.NoInlining)]get; }

        /// <summary>
        /// Returns the detailed type information associated with this instance.
        /// </summary>
        /// <returns>The detailed type information instance.</returns>
        public abstract TypeInfo TypeDetail { [MethodImpl(MethodImplOptions.NoInlining)]get; }

        /// <summary>
        /// Gets a value indicating whether this instance is primitive.
        /// </summary>
        /// <value><c>true</c> if this instance is primitive; otherwise, <c>false</c>.</value>
        public bool IsPrimitive { [MethodImpl(MethodImplOptions.NoInlining)]get { return PrimitiveHelper.IsPrimitive(TypeBase); } }

        /// <summary>
		/// Gets a value indicating whether values from this type can be parsed from a text string.
		/// </summary>
		/// <value><c>true</c> if this instance is parsable; otherwise, <c>false</c>.</value>
		public abstract bool IsParsable { [MethodImpl(MethodImplOptions.NoInlining)]get; }

        /// <summary>
        /// Attempts to parse the input object into a value.
        /// </summary>
        /// <param name="value">The string value.</param>
        /// <returns>The object.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual Object Parse(String value) => Parse(value, null, null);

        /// <summary>
        /// Attempts to parse the input object into a value.
        /// </summary>
        /// <param name="value">The string value.</param>
        /// <param name="format">The format value.</param>
        /// <returns>The object.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual Object Parse(String value, String format) => Parse(value, format, null);

        /// <summary>
        /// Attempts to parse the input object into a value.
        /// </summary>
        /// <param name="value">The string value.</param>
        /// <param name="provider">The format provider.</param>
        /// <returns>The object.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual Object Parse(String value, IFormatProvider provider) => Parse(value, null, provider);

        /// <summary>
        /// Attempts to parse the input object into a value.
        /// </summary>
        /// <param name="value">The string value.</param>
        /// <param name="format">The format value.</param>
        /// <param name="provider">The format provider.</param>
        /// <returns>The object.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual Object Parse(String value, String format, IFormatProvider provider) => PrimitiveHelper.Parse(TypeBase, value, format, provider);

        /// <summary>
        /// Attempts to parse the input object into a value.
        /// </summary>
        /// <param name="value">The string value.</param>
        /// <param name="result">The parsed result.</param>
        /// <returns>A value indicating whether the parse was a success or not.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual Boolean TryParse(String value, out Object result) => TryParse(value, null, null, out result);

        /// <summary>
        /// Attempts to parse the input object into a value.
        /// </summary>
        /// <param name="value">The string value.</param>
        /// <param name="format">The format value.</param>
        /// <param name="result">The parsed result.</param>
        /// <returns>A value indicating whether the parse was a success or not.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual bool TryParse(String value, String format, out Object result) => TryParse(value, format, null, out result);

        /// <summary>
        /// Attempts to parse the input object into a value.
        /// </summary>
        /// <param name="value">The string value.</param>
        /// <param name="provider">The format provider.</param>
        /// <param name="result">The parsed result.</param>
        /// <returns>A value indicating whether the parse was a success or not.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual bool TryParse(String value, IFormatProvider provider, out Object result) => TryParse(value, null, provider, out result);

        /// <summary>
        /// Attempts to parse the input object into a value.
        /// </summary>
        /// <param name="value">The string value.</param>
        /// <param name="format">The format value.</param>
        /// <param name="provider">The format provider.</param>
        /// <param name="result">The parsed result.</param>
        /// <returns>A value indicating whether the parse was a success or not.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual bool TryParse(String value, String format, IFormatProvider provider, out Object result) => PrimitiveHelper.TryParse(TypeBase, value, format, provider, out result);

        /// <summary>
        /// Performs the specified operation on the values and returns a value that represents the action.
        /// </summary>
        /// <param name="left">The left value operand.</param>
        /// <param name="operation">The binary operation type.</param>
        /// <param name="right">The right value operand.</param>
        /// <returns>The result of the operation.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual object PerformOperation(object left, BinaryOperationType operation, object right) => PrimitiveHelper.Operate(left, operation, right) is var r && r is bool ? r : ImplicitCast(r);
    }
}
