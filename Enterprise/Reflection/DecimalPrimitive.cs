using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Globalization;

namespace Enterprise.Reflection
{
    /// <summary>
    /// Represents a decimal primitive castable object.
    /// </summary>
    public class DecimalPrimitive : PrimitiveCast
    {
        // The culture associated with all decimal primitives.
        private static CultureInfo _culture;

        // The base type of this instance.
        private Type _baseType;

        // The detailed type information of this instance.
        private TypeInfo _typeInfo;

        /// <summary>
        /// Gets or sets the culture associated with this object.
        /// </summary>
        /// <value>The culture object.</value>
        public static CultureInfo DefaultCulture { [MethodImpl(MethodImplOptions.NoInlining)]private get { return _culture; } [MethodImpl(MethodImplOptions.NoInlining)]set { _culture = value; } }

        /// <summary>
        /// Returns the type associated with this instance.
        /// </summary>
        /// <returns>The type instance.</returns>
        public override Type TypeBase { [MethodImpl(MethodImplOptions.NoInlining)]get { return _baseType; } }

        /// <summary>
        /// Returns the detailed type information associated with this instance.
        /// </summary>
        /// <returns>The detailed type information instance.</returns>
        public override TypeInfo TypeDetail { [MethodImpl(MethodImplOptions.NoInlining)]get { return _typeInfo; } }

        /// <summary>
		/// Gets the value indicating that this type can be parsed from string.
		/// </summary>
		/// <value><c>true</c> if this instance is parsable; otherwise, <c>false</c>.</value>
		public override bool IsParsable { [MethodImpl(MethodImplOptions.NoInlining)]get { return true; } }

        /// <summary>
        /// Initializes a new instance of the <see cref="DecimalPrimitive"/> class.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public DecimalPrimitive()
        {
            // The base type is fixed here and never reassigned, so every instance reports decimal
            // regardless of which culture is set through the shared static DefaultCulture.
            _baseType = typeof(decimal);
            // Detail comes from the generic cache closed over decimal, not from a lookup on
            // _baseType, so both lines must name the same type if either changes.
            _typeInfo = TypeofCache<decimal>.TypeDetail;
        }
    }
}
