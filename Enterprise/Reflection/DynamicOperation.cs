using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Collections.Concurrent;

namespace Enterprise.Reflection
{
    /// <summary>
    /// Provides meta dynamic operation implementation for the specified type instance.
    /// </summary>
    public partial class DynamicOperation : IDynamicOperation
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="DynamicOperation"/> class.
        /// </summary>
        /// <param name="typeInfo"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public DynamicOperation(Type typeInfo)
        {
            this.TypeInfo = typeInfo;
        }

        /// <summary>
        /// Returns the type instance associated with this instance.
        /// </summary>
        /// <returns>The type instance.</returns>
        public Type TypeInfo { [MethodImpl(MethodImplOptions.NoInlining)]private set; [MethodImpl(MethodImplOptions.NoInlining)]get; }
    }
}
