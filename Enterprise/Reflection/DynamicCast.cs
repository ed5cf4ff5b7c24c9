using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace Enterprise.Reflection
{
    /// <summary>
    /// Represents a dynamic casting interface which can be used to convert between types, with respect to implicit or explicit types.
    /// </summary>
    /// <remarks>
    /// This type is used to perform conversion between types utilizing the explicit or implicit conversion for the associated type.
    /// </remarks>
    public partial class DynamicCast : IDynamicCast, INullableDynamicCast
    {
        // An internal type of the nullable type object (used for internal comparison).
        private static Type _nullableType;

        // The parse method information instance. 
        private MethodInfo _parse;

        // The parse method information instance. 
        private MethodInfo _parseWithFormat;

        // The parse method information instance. 
        private MethodInfo _parseWithFormatProvider;

        // The full parse method information instance. 
        private MethodInfo _parseFull;

        // The type of the parse attribute.
        private static Type _parseAttr;

        // The explicit cast method information cache.
        private Dictionary<Type, MethodInfo> _explicitCache;

        // The implicit cast method information cache.
        private Dictionary<Type, MethodInfo> _implicitCache;

        // The string converter.
        private static StringPrimitive _stringCaster;

        /// <summary>
        /// Initializes a new instance of the <see cref="DynamicCast"/> class.
        /// </summary>
        /// <param name="info">The type information instance.</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal DynamicCast(Type info)
        {
            this.TypeBase = info;
            this.TypeDetail = TypeofCache.GetTypeDetail(info);
            this._explicitCache = new Dictionary<Type, MethodInfo>();
            this._implicitCache = new Dictionary<Type, MethodInfo>();
        }

        /// <summary>
        /// Returns the nullable value type associated with this instance.
        /// </summary>
        /// <value>The nullable value type instance.</value>
        public Type NullableValueType { [MethodImpl(MethodImplOptions.NoInlining)]private set; [MethodImpl(MethodImplOptions.NoInlining)]get; }

        /// <summary>
        /// Returns the type associated with this instance.
        /// </summary>
        /// <value>The type instance.</value>
        public Type TypeBase { [MethodImpl(MethodImplOptions.NoInlining)]private set; [MethodImpl(MethodImplOptions.NoInlining)]get; }

        /// <summary>
        /// Returns the detailed type information associated with this instance.
        /// </summary>
        /// <value>The detailed type information instance.</value>
        public TypeInfo TypeDetail { [MethodImpl(MethodImplOptions.NoInlining)]private set; [MethodImpl(MethodImplOptions.NoInlining)]get; }

        /// <summary>
        /// Gets a value indicating whether this instance is primitive.
        /// </summary>
        /// <value><c>true</c> if this instance is primitive; otherwise, <c>false</c>.</value>
        public bool IsPrimitive { [MethodImpl(MethodImplOptions.NoInlining)]get { return PrimitiveHelper.IsPrimitive(TypeBase); } }

        /// <summary>
        /// Gets a value indicating whether values from this type can be parsed from a text string.
        /// </summary>
        /// <value><c>true</c> if this instance is parsable; otherwise, <c>false</c>.</value>
        public bool IsParsable { [MethodImpl(MethodImplOptions.NoInlining)]private set; [MethodImpl(MethodImplOptions.NoInlining)]get; }
    }
}
