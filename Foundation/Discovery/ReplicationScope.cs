/*
 * Describes a replication scope with a fixed endpoint collection, as opposed to the delegate-based
 * dynamic scope, plus its identity, quorum size and queueing flag.
 */
using System;
using System.Runtime.CompilerServices;

namespace Foundation.Discovery
{
    using static Resources;

    #region ReplicationScope

    public partial class ReplicationScope : ServiceComponentBase, IReplicationScope
    {
        private string _id;
        private int? _quorumSize;
        /// <summary>
        /// Nullable, so "not set" is kept apart from an explicit false.
        /// </summary>
        private bool? _queueToRemaining;
        private ServiceEndpointCollection _endpoints;

        [MethodImpl(MethodImplOptions.NoInlining)]
        private ReplicationScope()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ReplicationScope(IServiceDiscovery discovery, IServiceDiscovery providedBy) : base(discovery, providedBy)
        {
        }

        public Guid? Id { get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        public string Uri { get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        public int? QuorumSize { get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        public bool? QueueToRemaining { get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        /// <summary>
        /// Unlike a delegate source, this collection stays as assigned until the property is set
        /// again.
        /// </summary>
        public ServiceEndpointCollection Endpoints { get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
    }

    #endregion
}
