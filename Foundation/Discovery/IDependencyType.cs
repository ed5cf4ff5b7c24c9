using System;
using System.Runtime.CompilerServices;

namespace Foundation.Discovery
{
    /// <summary>
    /// Interface for a discovered type.
    /// </summary>
    public interface IDependencyType
    {
        /// <summary>
        /// Gets the type.
        /// </summary>
        /// <value>The type.</value>
        Type Type { [MethodImpl(MethodImplOptions.NoInlining)]get; }

        /// <summary>
        /// Gets the instancing type.
        /// </summary>
        /// <value>The instancing characteristic.</value>
        DependencyInstancing Instancing { [MethodImpl(MethodImplOptions.NoInlining)]get; }

        /// <summary>
        /// Used to create an instance.
        /// </summary>
        /// <param name="args">Constructor arguments.</param>
        /// <returns>The instance.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        object CreateInstance(params object[] args);
        
        /// <summary>
        /// Populates an instance.
        /// </summary>
        /// <param name="dependencies">The dependencies context.</param>
        /// <returns>The instance.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        object InjectInstance(IDependencyLoadContext dependencies, bool allowContextSharing=true);

        /// <summary>
        /// Used to create an instance.
        /// </summary>
        /// <typeparam name="TInstance">The type of the service.</typeparam>
        /// <param name="args">Constructor arguments.</param>
        /// <returns>The instance.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        TInstance CreateInstance<TInstance>(params object[] args);

        /// <summary>
        /// Populates an instance.
        /// </summary>
        /// <typeparam name="TInstance">The type of the service.</typeparam>
        /// <param name="dependencies">The dependencies context.</param>
        /// <returns>The instance.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        TInstance InjectInstance<TInstance>(IDependencyLoadContext dependencies, bool allowContextSharing = true);
    }
}
