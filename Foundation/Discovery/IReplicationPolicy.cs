using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace Foundation.Discovery
{
    /// <summary>
    /// Service interface for defining a replication policy for a service (version level).
    /// </summary>
    public interface IReplicationPolicy
    {
        /// <summary>
        /// Gets the URI.
        /// </summary>
        string Uri { [MethodImpl(MethodImplOptions.NoInlining)]get; }

        /// <summary>
        /// Lists the defined scopes.
        /// </summary>
        /// <returns>The scopes.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        IEnumerable<IReplicationScope> ListScopes();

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
        IReplicationPolicy Copy();
    }
}
