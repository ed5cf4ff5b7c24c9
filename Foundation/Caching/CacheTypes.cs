/*
 * Declares the delegate signatures the caching layer passes around. Fetchers load one value by
 * key, optionally given the stale value as state, and report success through TryCache. Accessors
 * read or write a cache entry by key. An extractor derives an index key from a value. Batch
 * loaders fill entries using the equality comparers they are handed.
 */
using System.Threading.Tasks;
using System;
using System.Collections.Generic;
using Foundation.Data;

namespace Foundation.Caching
{
    public delegate void CacheEntryUpdated<TKey, TValue>(CacheEntry<TKey, TValue> entry, TValue replaced);

    public delegate Task<TValue> FetchStatelessCacheEntryAsync<in TKey, TValue>(TKey key);

    public delegate Task<T> FetchStatelessCacheAsync<T>();

    public delegate Task<TryCache<TValue>> FetchCacheEntryAsync<in TKey, TValue>(TKey key, TValue state);

    public delegate Task<TryCache<T>> FetchCacheEntryAsync<T>(T state);

    public delegate Task<CacheEntry<TKey, TValue>> GetCacheEntry<TKey, TValue>(TKey key);

    public delegate CacheEntry<TKey, TValue> SetCacheEntry<TKey, TValue>(TKey key, TValue entry);

    public delegate bool TryGetIndexKey<in TValue, TIndex>(TValue value, out TIndex key);

    public delegate Task LoadCachedBatchAsync<TKey, TValue, TIndex>(IEqualityComparer<TKey> comparer, IEqualityComparer<TIndex> indexComparer, Action<TKey, TValue, TIndex> appendEntry);

    // ReSharper disable UnusedTypeParameter
    public delegate Task<Dictionary<TKey, TValue>> LoadCachedBatchAsync<TKey, TValue>(IEqualityComparer<TKey> comparer);
    // ReSharper restore UnusedTypeParameter
}
