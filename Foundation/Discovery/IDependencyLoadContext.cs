using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using Foundation.ComponentModel;

namespace Foundation.Discovery
{
    /// <summary>
    /// Interface for managing compositions.
    /// </summary>
    public interface IDependencyLoadContext
    {
        /// <summary>
        /// Get the parent discovery context.
        /// </summary>
        /// <value>The discovery service.</value>
        IDiscoveryLoadContext Discovery { [MethodImpl(MethodImplOptions.NoInlining)]get; }

        /// <summary>
        /// Get the container.
        /// </summary>
        /// <value>The linked container.</value>
        IDependencySource Container { [MethodImpl(MethodImplOptions.NoInlining)]get; }

        /// <summary>
        /// Gets the service.
        /// </summary>
        /// <remarks>
        /// <para>
        /// This call will allow the instance created within the current service context to share with other services. There
        /// are specific conditions for when this should or shouldn't happen and if unsure it's better to call this version of
        /// the method.
        /// </para>
        /// </remarks>
        /// <typeparam name="T">The type of the service.</typeparam>
        /// <param name="value">The instance.</param>
        /// <param name="allowContextSharing">Whether the instance should be shared outside of the context.</param>
        /// <returns>True if the instance is available, otherwise false.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        bool TryGet<T>([MaybeNullWhen(false)]out T value, bool allowContextSharing=true);

        /// <summary>
        /// Gets the service.
        /// </summary>
        /// <remarks>
        /// <para>
        /// This call will allow the instance created within the current service context to share with other services. There
        /// are specific conditions for when this should or shouldn't happen and if unsure it's better to call this version of
        /// the method.
        /// </para>
        /// </remarks>
        /// <param name="dependency">The type of the type to retrieve.</param>
        /// <param name="value">The instance.</param>
        /// <param name="allowContextSharing">Whether the instance should be shared outside of the context.</param>
        /// <returns>True if the instance is available, otherwise false.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        bool TryGetValue(Type dependency, [MaybeNullWhen(false)]out object value, bool allowContextSharing=true);
    }
}
