/*
 * Describes a replication policy made of an identity, a URI and a collection of replication
 * scopes, with discovery references held by the shared base class.
 */
using System;
using System.Runtime.CompilerServices;

namespace Foundation.Discovery
{
    using static Resources;

    public partial class ReplicationPolicy : ServiceComponentBase, IReplicationPolicy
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

        public Guid? Id { get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        public string Uri { get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        /// <summary>
        /// Holds the scopes as one collection object; replacing it swaps the whole set at once.
        /// </summary>
        public ReplicationScopeCollection Scopes { get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
    }
}
