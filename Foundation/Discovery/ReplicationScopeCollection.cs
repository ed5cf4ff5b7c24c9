/*
 * A list of IReplicationScope items that adds nothing to List except three constructors, each
 * passing its argument to the matching base constructor and kept from being inlined.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace Foundation.Discovery
{
    public class ReplicationScopeCollection : List<IReplicationScope>
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ReplicationScopeCollection()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ReplicationScopeCollection(int capacity) : base(capacity)
        {
        }

        /// <summary>
        /// Copies the given items in their order; a null collection throws ArgumentNullException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ReplicationScopeCollection(IEnumerable<IReplicationScope> collection) : base(collection)
        {
        }
    }
}
