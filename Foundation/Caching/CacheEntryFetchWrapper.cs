/*
 * Holds a stateless keyed fetch delegate and a flag for rejecting default results. Both are set
 * once by the constructor and are read-only afterwards.
 */
using System.Runtime;
using System.Runtime.CompilerServices;

namespace Foundation.Caching
{
    internal class CacheEntryFetchWrapper<TKey, TValue>
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal CacheEntryFetchWrapper(FetchStatelessCacheEntryAsync<TKey, TValue> fetch, bool thrownOnDefault)
        {
            this.Fetch = fetch;

            this.ThrownOnDefault = thrownOnDefault;
        }

        internal FetchStatelessCacheEntryAsync<TKey, TValue> Fetch { get; private set; }
        internal bool ThrownOnDefault { get; private set; }
    }
}
