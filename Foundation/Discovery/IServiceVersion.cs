using System;
using System.Runtime.CompilerServices;

namespace Foundation.Discovery
{
    /// <summary>
    /// Service interface for defining a service version.
    /// </summary>
    public interface IServiceVersion
    {
        /// <summary>
        /// Gets the URI.
        /// </summary>
        /// <value>The version's URI.</value>
        string Uri { [MethodImpl(MethodImplOptions.NoInlining)]get; }

        /// <summary>
        /// Gets the associated service.
        /// </summary>
        /// <value>The services parent service.</value>
        IService Service { [MethodImpl(MethodImplOptions.NoInlining)]get; }

        /// <summary>
        /// Gets the assembly to be loaded.
        /// </summary>
        IServiceDependency Dependency { [MethodImpl(MethodImplOptions.NoInlining)]get; }

        /// <summary>
        /// Gets the service's configuration.
        /// </summary>
        IServiceConfiguration Configuration { [MethodImpl(MethodImplOptions.NoInlining)]get; }

        /// <summary>
        /// Gets the replication policy.
        /// </summary>
        IReplicationPolicy ReplicationPolicy { [MethodImpl(MethodImplOptions.NoInlining)]get; }

        /// <summary>
        /// Determines whether this instance has changed.
        /// </summary>
        /// <returns>True if changed, otherwise false.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        ComponentUpdate HasChanged();

        /// <summary>
        /// Returns a copy of this instance.
        /// </summary>
        /// <returns>A copy of the current instance.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        IServiceVersion Copy();
    }
}
