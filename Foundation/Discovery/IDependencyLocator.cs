using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;

namespace Foundation.Discovery
{
    /// <summary>
    /// Interface representing a dependency that requires injection.
    /// </summary>
    public interface IDependencyLocator
    {
        /// <summary>
        /// Gets the dependency type.
        /// </summary>
        /// <value>The dependency.</value>
        Type DependencyType { [MethodImpl(MethodImplOptions.NoInlining)]get; }

        /// <summary>
        /// Gets the dependency index.
        /// </summary>
        /// <value>The parameter name of the dependency.</value>
        string KeyName { [MethodImpl(MethodImplOptions.NoInlining)]get; }

        /// <summary>
        /// Gets whether the dependency can be discovered.
        /// </summary>
        /// <value>True if discoverable.</value>
        bool IsDiscoverable { [MethodImpl(MethodImplOptions.NoInlining)]get; }

        /// <summary>
        /// Gets the service name.
        /// </summary>
        /// <value>The name of the service containing the dependency.</value>
        string ServiceName { [MethodImpl(MethodImplOptions.NoInlining)]get; }

        /// <summary>
        /// Gets the service version.
        /// </summary>
        /// <value>The version of the service containing the dependency.</value>
        string ServiceVersion { [MethodImpl(MethodImplOptions.NoInlining)]get; }

        /// <summary>
        /// Gets whether failover is possible on a discovery.
        /// </summary>
        /// <value>True if externally allowed to failover, otherwise false.</value>
        bool Failover { [MethodImpl(MethodImplOptions.NoInlining)]get; }

        /// <summary>
        /// Gets whether dependency has a default value.
        /// </summary>
        /// <value>True if available, otherwise false.</value>
        bool HasDefaultValue { [MethodImpl(MethodImplOptions.NoInlining)]get; }

        /// <summary>
        /// Gets the default value.
        /// </summary>
        /// <value>The default value.</value>
        object DefaultValue { [MethodImpl(MethodImplOptions.NoInlining)]get; }

        /// <summary>
        /// Gets an injected instance.
        /// </summary>
        /// <param name="context">The load context.</param>
        /// <param name="value">The instance.</param>
        /// <param name="allowContextSharing">Whether the instance should be shared outside of the context.</param>
        /// <returns>True if the instance is available, otherwise false.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        bool TryGetValue(IDependencyLoadContext context, [MaybeNullWhen(false)]out object value, bool allowContextSharing = true);
    }
}
