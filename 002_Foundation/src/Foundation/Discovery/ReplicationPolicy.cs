using System;
using System.Runtime.CompilerServices;

namespace Foundation.Discovery
{
    using static Resources;

    public class ReplicationPolicy : ServiceComponentBase, IReplicationPolicy
    {
        private string _id;
        private ReplicationScopeCollection _scopes;

        [MethodImpl(MethodImplOptions.NoInlining)]
        private ReplicationPolicy()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ReplicationPolicy(IServiceDiscovery discovery, IServiceDiscovery providedBy) 
            : base(discovery, providedBy)
        {
        }

        public Guid? Id { [MethodImpl(MethodImplOptions.NoInlining)] set { } }

        public string Uri { [MethodImpl(MethodImplOptions.NoInlining)] set { } }

        public ReplicationScopeCollection Scopes { [MethodImpl(MethodImplOptions.NoInlining)] set { } }
    }
}
