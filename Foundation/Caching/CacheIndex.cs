using System;
using System.Runtime.CompilerServices;

namespace Foundation.Caching
{
    /// <summary>
    /// Defines an interface for a cache to communicate with a cache index.
    /// </summary>
    public interface ICacheIndex<TKey, TValue>
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        void ConfigureStores(ICacheSettings settings, Action reviewStores, GetCacheEntry<TKey, TValue> getEntry, SetCacheEntry<TKey, TValue> setEntry);

        [MethodImpl(MethodImplOptions.NoInlining)]
        void Update(CacheEntry<TKey, TValue> entry, TValue replaced);

        [MethodImpl(MethodImplOptions.NoInlining)]
        void Remove(TKey key, TValue value);

        [MethodImpl(MethodImplOptions.NoInlining)]
        void Clear();
    }

    /// <summary>
    /// Receives notice of capacity and invalidation requests from a cache.
    /// </summary>
    public interface ICacheSettings
    {
        int? MaximumCapacity { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
        bool ExcludeIfDefault { [MethodImpl(MethodImplOptions.NoInlining)] get; }

        TimeSpan Expiration { [MethodImpl(MethodImplOptions.NoInlining)] get; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void Invalidate();
    }
}
