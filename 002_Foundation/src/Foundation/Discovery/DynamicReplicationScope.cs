using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace Foundation.Discovery
{
    using static Resources;

    public class DynamicReplicationScope : ServiceComponentBase, IReplicationScope
    {
        private string _id;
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

        public Guid? Id { [MethodImpl(MethodImplOptions.NoInlining)] set { } }

        public string Uri { [MethodImpl(MethodImplOptions.NoInlining)] set { } }

        public int? QuorumSize { [MethodImpl(MethodImplOptions.NoInlining)] set { } }

        public bool? QueueToRemaining { [MethodImpl(MethodImplOptions.NoInlining)] set { } }

        public Func<IEnumerable<IServiceEndpoint>> Endpoints { [MethodImpl(MethodImplOptions.NoInlining)] set { } }
    }
}
