using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;

namespace Foundation.Discovery
{
    /// <summary>
    /// Interface for managing compositions. (a var system that allows connecting behaviors).
    /// </summary>
    public interface IDependencySource
    {
        /// <summary>
        /// Tests whether the dependency is available.
        /// </summary>
        /// <typeparam name="T">The expected type.</typeparam>
        /// <returns>True if the dependency is available, otherwise false.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        bool IsAvailable<T>();

        /// <summary>
        /// Gets whether the dependency is available.
        /// </summary>
        /// <typeparam name="T">The expected type.</typeparam>
        /// <param name="index">The index parameter name.</param>
        /// <param name="failover">Whether to attempt failover when not found.</param>
        /// <returns>True if the dependency is available, otherwise false.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        bool IsAvailable<T>(string index, bool failover);

        /// <summary>
        /// Gets whether the dependency is available.
        /// </summary>
        /// <param name="dependency">The expected type.</param>
        /// <returns>True if the dependency is available, otherwise false.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        bool IsAvailable(Type dependency);

        /// <summary>
        /// Gets whether the dependency is available.
        /// </summary>
        /// <param name="dependency">The expected type.</param>
        /// <param name="index">The index parameter name.</param>
        /// <param name="failover">Whether to attempt failover when not found.</param>
        /// <returns>True if the dependency is available, otherwise false.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        bool IsAvailable(Type dependency, string index, bool failover);
        
        /// <summary>
        /// Gets an injected instance.
        /// </summary>
        /// <typeparam name="T">The service type.</typeparam>
        /// <param name="value">The instance.</param>
        /// <returns>True if the instance is available, otherwise false.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        bool TryGet<T>([MaybeNullWhen(false)]out T value);

        /// <summary>
        /// Gets an injected instance.
        /// </summary>
        /// <typeparam name="T">The service type.</typeparam>
        /// <param name="index">The index parameter name.</param>
        /// <param name="failover">Whether to attempt failover when not found.</param>
        /// <param name="value">The instance.</param>
        /// <returns>True if the instance is available, otherwise false.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        bool TryGet<T>(string index, bool failover, [MaybeNullWhen(false)]out T value);

        /// <summary>
        /// Gets an injected instance.
        /// </summary>
        /// <param name="dependency">The service type.</param>
        /// <param name="value">The instance.</param>
        /// <returns>True if the instance is available, otherwise false.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        bool TryGet(Type dependency, out object value);

        /// <summary>
        /// Gets an injected instance.
        /// </summary>
        /// <param name="dependency">The service type.</param>
        /// <param name="index">The index parameter name.</param>
        /// <param name="failover">Whether to attempt failover when not found.</param>
        /// <param name="value">The instance.</param>
        /// <returns>True if the instance is available, otherwise false.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        bool TryGet(Type dependency, string index, bool failover, out object value);
    }
}
