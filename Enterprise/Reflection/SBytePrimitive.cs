using System;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace Enterprise.Reflection
{
    /// <summary>
    /// Represents an signed byte primitive castable object.
    /// </summary>
    public class SBytePrimitive : PrimitiveCast
    {
        // The base type of this instance.
        private Type _baseType;

        // The detailed type information of this instance.
        private TypeInfo _typeInfo;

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
        /// Initializes a new instance of the <see cref="SBytePrimitive"/> class.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public SBytePrimitive()
        {
            // Fixed at construction and never reassigned, so TypeBase always reports the signed
            // SByte type for this instance.
            _baseType = typeof(SByte);
            // The cache is closed over SByte to match _baseType; change both together or TypeBase
            // and TypeDetail will disagree.
            _typeInfo = TypeofCache<SByte>.TypeDetail;
        }
    }
}
