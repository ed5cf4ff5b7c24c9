using System;
using System.Runtime.CompilerServices;
using System.Reflection;

namespace Enterprise.Reflection
{
    /// <summary>
    /// Represents an enumerator primitive castable object.
    /// </summary>
    public class EnumPrimitive : PrimitiveCast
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
        /// Initializes a new instance of the <see cref="EnumPrimitive"/> class.
        /// </summary>
        /// <param name="info">The type information instance.</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal EnumPrimitive(Type info)
        {
            // One class serves every enum, so the caller supplies the type. The constructor is
            // internal, so only this assembly chooses which types arrive here.
            _baseType = info;
            // Detail is looked up by the same runtime type just stored, so TypeDetail matches
            // TypeBase.
            _typeInfo = TypeofCache.GetTypeDetail(info);
        }
    }
}
