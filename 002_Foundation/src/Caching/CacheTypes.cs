using System.Threading.Tasks;
using System;
using Foundation.Data;

namespace Foundation.Caching
{
    public delegate void CacheEntryUpdated<TKey, TValue>(CacheEntry<TKey, TValue> entry, TValue replaced);

    public delegate Task<TValue> FetchStatelessCacheEntryAsync<in TKey, TValue>(TKey key);

    public delegate Task<T> FetchStatelessCacheAsync<T>();

    public delegate Task<TryCache<TValue>> FetchCacheEntryAsync<in TKey, TValue>(TKey key, TValue state);

    public delegate Task<TryCache<T>> FetchCacheEntryAsync<T>(T state);

    public delegate Task<CacheEntry<TKey, TValue>> GetCacheEntry<in TKey, TValue>(TKey key);

    public delegate CacheEntry<TKey, TValue> SetCacheEntry<in TKey, TValue>(TKey key, TValue entry);

    public delegate bool TryGetIndexKey<in TValue, TIndex>(TValue value, out TIndex key);

    public delegate Task LoadCachedBatchAsync<TKey, TValue, TIndex>(Action<TKey, TValue, TIndex> appendEntry);

    // ReSharper disable UnusedTypeParameter
    public delegate Task LoadCachedBatchAsync<TKey, TValue>(Action<TKey, TValue> appendEntry);
    // ReSharper restore UnusedTypeParameter
}
