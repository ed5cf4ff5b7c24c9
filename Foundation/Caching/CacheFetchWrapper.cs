/*
 * Wraps one stateless, non-keyed fetch delegate, which is set once by the constructor and exposed
 * read-only within the assembly.
 */
using System.Runtime;
using System.Runtime.CompilerServices;

namespace Foundation.Caching
{
    internal class CacheFetchWrapper<T>
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal CacheFetchWrapper(FetchStatelessCacheAsync<T> fetch)
        {
            this.Fetch = fetch;
        }

        internal FetchStatelessCacheAsync<T> Fetch { get; private set; }
    }
}
