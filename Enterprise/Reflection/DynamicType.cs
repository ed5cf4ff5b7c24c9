using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Collections.Concurrent;

namespace Enterprise.Reflection
{
    /// <summary>
    /// Represents a dynamic type model instance for a specific type.
    /// </summary>
    public class DynamicType
    {
        /// <summary>
        /// The set of additional primitives which are not primitive by default.
        /// </summary>
        private static Type[] _additionalPrimitives = new Type[] { typeof(decimal), typeof(long), typeof(ulong), typeof(object) };

        /// <summary>
        /// A cache of dynamic type instances.
        /// </summary>
        private static Dictionary<Type, DynamicType> _cache = new Dictionary<Type, DynamicType>();

        // The type casting implementation.
        private IDynamicCast _casting = null;

        // The type collection implementation.
        private DynamicCollection _collection;

        // The type operations implementation.
        private IDynamicOperation _operations;

        /// <summary>
        /// Initializes a new instance of the <see cref="DynamicType"/> class.
        /// </summary>
        /// <param name="info">The type information instance.</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal DynamicType(Type info)
        {
            // TypeBase is assigned first because the Collection, Casting and Operations getters
            // all pass it on to build their models on first access. The private setter keeps it
            // fixed after construction.
            this.TypeBase = info;
            // Unlike the primitive casts, the type here is only known at run time, so detail is
            // looked up through the non-generic cache using the same type just stored, keeping
            // TypeDetail consistent with TypeBase.
            this.TypeDetail = TypeofCache.GetTypeDetail(info);
        }

        /// <summary>
        /// Returns the type associated with this instance.
        /// </summary>
        /// <returns>The type instance.</returns>
        public Type TypeBase { [MethodImpl(MethodImplOptions.NoInlining)]private set; [MethodImpl(MethodImplOptions.NoInlining)]get; }

        /// <summary>
        /// Returns the detailed type information associated with this instance.
        /// </summary>
        /// <returns>The detailed type information instance.</returns>
        public TypeInfo TypeDetail { [MethodImpl(MethodImplOptions.NoInlining)]private set; [MethodImpl(MethodImplOptions.NoInlining)]get; }

        /// <summary>
        /// Returns the dynamic type collection model for this instance (if any).
        /// </summary>
        /// <returns>The dynamic collection type instance.</returns>
        public DynamicCollection Collection { [MethodImpl(MethodImplOptions.NoInlining)]get { return (_collection = TypeofCache.GetCollection(this.TypeBase)); } }

        /// <summary>
        /// Returns the dynamic type casting model for this instance.
        /// </summary>
        /// <returns>The dynamic casting type instance.</returns>
        public IDynamicCast Casting { [MethodImpl(MethodImplOptions.NoInlining)]get { return (_casting ?? (_casting = TypeofCache.GetCasting(this.TypeBase))); } }

        /// <summary>
        /// Returns the dynamic type operation model for this instance.
        /// </summary>
        /// <returns>The dynamic operation type instance.</returns>
        public IDynamicOperation Operations { [MethodImpl(MethodImplOptions.NoInlining)]get { return (_operations ?? (_operations = this.Casting as IDynamicOperation ?? new DynamicOperation(this.TypeBase))); } }
    }
}
