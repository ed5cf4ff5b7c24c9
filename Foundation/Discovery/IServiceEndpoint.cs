using System.Runtime.CompilerServices;
using Foundation.Configuration;

namespace Foundation.Discovery
{
    /// <summary>
    /// Interface representing we need to resolve access to service.
    /// </summary>
    public interface IServiceEndpoint
    {
        /// <summary>
        /// Gets a value indicating the type of service endpoint.
        /// </summary>
        /// <value>The service endpoint type.</value>
        ServiceEndpointType EndpointType { [MethodImpl(MethodImplOptions.NoInlining)]get; }

        /// <summary>
        /// Gets the host.
        /// </summary>
        /// <value>The service host.</value>
        IServiceHost Host { [MethodImpl(MethodImplOptions.NoInlining)]get; }

        /// <summary>
        /// Gets the version.
        /// </summary>
        /// <value>The service version.</value>
        IServiceVersion Version { [MethodImpl(MethodImplOptions.NoInlining)]get; }

        /// <summary>
        /// Gets the division.
        /// </summary>
        /// <value>The service division.</value>
        uint? Division { [MethodImpl(MethodImplOptions.NoInlining)]get; }

        /// <summary>
        /// Gets the replication policy.
        /// </summary>
        /// <value>The replication policy.</value>
        IReplicationPolicy ReplicationPolicy { [MethodImpl(MethodImplOptions.NoInlining)]get; }

        /// <summary>
        /// Gets the service's configuration.
        /// </summary>
        IServiceConfiguration Configuration { [MethodImpl(MethodImplOptions.NoInlining)]get; }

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
        IServiceEndpoint Copy();
    }
}
