/*
 * Describes a replication scope whose endpoints come from a delegate rather than a stored
 * collection, alongside its identity, quorum size and queueing flag.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace Foundation.Discovery
{
    using static Resources;

    public partial class DynamicReplicationScope : ServiceComponentBase, IReplicationScope
    {
        private string _id;
        /// <summary>
        /// Nullable, so an unset quorum size stays distinct from an explicit 0.
        /// </summary>
        private int? _quorumSize;
        private bool? _queueToRemaining;

        private Func<IEnumerable<IServiceEndpoint>> _endpoints;

        [MethodImpl(MethodImplOptions.NoInlining)]
        private DynamicReplicationScope()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public DynamicReplicationScope(IServiceDiscovery discovery, IServiceDiscovery providedBy) : base(discovery, providedBy)
        {
        }

        public Guid? Id { get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        public string Uri { get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        public int? QuorumSize { get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        public bool? QueueToRemaining { get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        /// <summary>
        /// The delegate runs each time it is invoked, so callers see the endpoint set as of that
        /// call.
        /// </summary>
        public Func<IEnumerable<IServiceEndpoint>> Endpoints { get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
    }
}
