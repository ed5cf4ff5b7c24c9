using System;
using System.Runtime.CompilerServices;

namespace Foundation.Discovery
{
    using static Resources;

    #region ReplicationScope

    public class ReplicationScope : ServiceComponentBase, IReplicationScope
    {
        private string _id;
        private int? _quorumSize;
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

        public Guid? Id { [MethodImpl(MethodImplOptions.NoInlining)] set { } }

        public string Uri { [MethodImpl(MethodImplOptions.NoInlining)] set { } }

        public int? QuorumSize { [MethodImpl(MethodImplOptions.NoInlining)] set { } }

        public bool? QueueToRemaining { [MethodImpl(MethodImplOptions.NoInlining)] set { } }

        public ServiceEndpointCollection Endpoints { [MethodImpl(MethodImplOptions.NoInlining)] set { } }
    }

    #endregion
}
