using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace Foundation.Discovery
{
    /// <summary>
    /// Service interface for defining a replication scope.
    /// </summary>
    public interface IReplicationScope
    {
        /// <summary>
        /// Gets the URI.
        /// </summary>
        string Uri { [MethodImpl(MethodImplOptions.NoInlining)]get; }

        /// <summary>
        /// Gets the number of successful requests necessary for a quorum.
        /// </summary>
        int? QuorumSize { [MethodImpl(MethodImplOptions.NoInlining)]get; }

        /// <summary>
        /// Gets a flag determining whether events will be queued to remaining endpoints.
        /// </summary>
        bool? QueueToRemaining { [MethodImpl(MethodImplOptions.NoInlining)]get; }

        /// <summary>
        /// Lists the defined endpoint associated with this scope.
        /// </summary>
        /// <returns>The endpoints.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        IEnumerable<IServiceEndpoint> ListEndpoints();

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
        IReplicationScope Copy();
    }
}
