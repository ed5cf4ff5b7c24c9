/*
 * Maps an index value, derived from each cached value by a TryGetIndexKey delegate, to the cache
 * key of the entry holding that value, so an entry can be found by that index. The owning cache
 * must call ConfigureStores before any lookup, because lookups read and write entries only through
 * the getEntry and setEntry delegates it supplies. The cache then reports changes through Update,
 * Remove and Clear to keep the mappings current. Lookups consult _active; on a miss or an expired
 * entry, the optional fetch delegate loads a key/value pair, which is written back through
 * setEntry. TryCache carries each fetch outcome's success flag, result and optional expiry.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;

namespace Foundation.Caching
{
    /// <summary>
    /// A simple one-way index for a cache that has a unique identifier of some sort and does not require two-way lookups
    /// </summary>
    public class CacheUniqueIndex<TIndex, TKey, TValue> : ICacheIndex<TKey, TValue>
    {
        private Action _reviewStores;
        private TryGetIndexKey<TValue, TIndex> _getIndexKey;
        private GetCacheEntry<TKey, TValue> _getEntry;
        private SetCacheEntry<TKey, TValue> _setEntry;
        /// <summary>
        /// Null when no fetch delegate was given; every lookup then only reads entries that already
        /// exist.
        /// </summary>
        private FetchCacheEntryAsync<TIndex, KeyValuePair<TKey, TValue>> _fetch;
        /// <summary>
        /// Index value to cache key for entries whose current value yields that index; this is the
        /// only map that lookups read.
        /// </summary>
        private ConcurrentDictionary<TIndex, TKey> _active;
        /// <summary>
        /// Receives index/key pairs taken out of _active by Update and Remove; Clear empties it
        /// together with _active.
        /// </summary>
        private ConcurrentDictionary<TIndex, TKey> _expiring;
        private ICacheSettings _settings;
        private object _syncRoot = new object();

        [MethodImpl(MethodImplOptions.NoInlining)]
        public CacheUniqueIndex(TryGetIndexKey<TValue, TIndex> getIndexKey, FetchCacheEntryAsync<TIndex, KeyValuePair<TKey, TValue>> fetch, IEqualityComparer<TIndex> comparer = null)
        {
            _getIndexKey = getIndexKey;
            _fetch = fetch;
            // Both maps use this comparer, so index values it treats as equal map to one key, e.g.
            // strings differing only in case under a case-insensitive comparer.
            Comparer = comparer ?? EqualityComparer<TIndex>.Default;
            _active = new ConcurrentDictionary<TIndex, TKey>(Comparer);
            _expiring = new ConcurrentDictionary<TIndex, TKey>(Comparer);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public CacheUniqueIndex(TryGetIndexKey<TValue, TIndex> getIndexKey, FetchStatelessCacheEntryAsync<TIndex, KeyValuePair<TKey, TValue>> fetch, IEqualityComparer<TIndex> comparer = null)
        {
            _getIndexKey = getIndexKey;
            // Wraps the stateless fetch so it ignores the stale value and always reports success.
            // ExpireAfter reads _settings on each call, so it depends on ConfigureStores:
            // TimeSpan.MaxValue when a maximum capacity is set, otherwise null.
            _fetch = fetch == null ? (FetchCacheEntryAsync<TIndex, KeyValuePair<TKey, TValue>>) null : async (key, staleValue) => new TryCache<KeyValuePair<TKey, TValue>>(true, await fetch(key).ConfigureAwait(false))
            {
                ExpireAfter = _settings?.MaximumCapacity == null ? (TimeSpan?) null : TimeSpan.MaxValue
            };
            Comparer = comparer ?? EqualityComparer<TIndex>.Default;
            _active = new ConcurrentDictionary<TIndex, TKey>(Comparer);
            _expiring = new ConcurrentDictionary<TIndex, TKey>(Comparer);
        }

        public IEqualityComparer<TIndex> Comparer { get; private set; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ConfigureStores(ICacheSettings settings, Action reviewStores, GetCacheEntry<TKey, TValue> getEntry, SetCacheEntry<TKey, TValue> setEntry)
        {
            // Must run before any lookup, since _getEntry and _setEntry are invoked without a null
            // check.
            _settings = settings;
            _reviewStores = reviewStores;
            _getEntry = getEntry;
            _setEntry = setEntry;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Update(CacheEntry<TKey, TValue> entry, TValue replaced)
        {
            // Example: a value's index changes from A to B, so A leaves _active and is recorded in
            // _expiring, then B maps to entry.Key. If the index stays A, A is remapped and
            // reviewStores is invoked instead. If the new value yields no index, only the old
            // mapping is retired.
            var keyFound = _getIndexKey(entry.Result, out var index);
            if (replaced != null && _getIndexKey(replaced, out var replacedIndex))
            {
                if (keyFound && Comparer.Equals(index, replacedIndex))
                {
                    _active[index] = entry.Key;
                    _reviewStores?.Invoke();
                    return;
                }

                // The index is recorded in _expiring only if it was active, so a replaced value
                // that was never indexed leaves both maps unchanged.
                if (_active.TryRemove(replacedIndex, out _))
                    _expiring[replacedIndex] = entry.Key;
            }

            if (!keyFound)
                return;

            _active[index] = entry.Key;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Remove(TKey key, TValue value)
        {
            // The index goes to _expiring even if it was not active; a value that yields no index
            // changes nothing.
            if (_getIndexKey(value, out var index))
            {
                _active.TryRemove(index, out _);
                _expiring[index] = key;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Clear()
        {
            _expiring.Clear();
            _active.Clear();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public async Task<TryCache<TValue>> TryFetchByIndexAsync(TIndex key, bool preventFetch)
        {
            // On a miss, report failure when there is no fetch or preventFetch is set. Otherwise
            // fetch with a default state and store the pair through _setEntry, returning the
            // stored entry's result.
            if (!_active.TryGetValue(key, out var value))
            {
                if (_fetch == null || preventFetch)
                    return new TryCache<TValue>(false);

                var globalEntry = await _fetch(key, default);
                return globalEntry.Success ? new TryCache<TValue>(true, _setEntry(globalEntry.Result.Key, globalEntry.Result.Value).Result) : new TryCache<TValue>(false);
            }

            // The mapped key may no longer have an entry; a null entry counts as a failure without
            // fetching.
            var entry = await _getEntry(value);
            if (entry == null)
                return new TryCache<TValue>(false);

            // An expired entry is refetched with its own key and value as state. If that fetch
            // fails or is prevented, the expired value is not returned.
            if (entry.Expired && _fetch != null && !preventFetch)
            {
                var result = await _fetch(key, new KeyValuePair<TKey, TValue>(entry.Key, entry.Result));
                if (result.Success)
                    return new TryCache<TValue>(true, _setEntry(result.Result.Key, result.Result.Value).Result);
            }

            return entry.Expired ? new TryCache<TValue>(false) : new TryCache<TValue>(true, entry.Result);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public async Task<TValue> FetchByIndexAsync(TIndex key, TValue defaultValue, bool preventFetch)
        {
            // Same steps as TryFetchByIndexAsync, with defaultValue standing for failure.
            if (!_active.TryGetValue(key, out var value))
            {
                if (_fetch == null || preventFetch)
                    return defaultValue;

                var globalEntry = await _fetch(key, default);
                return globalEntry.Success ? _setEntry(globalEntry.Result.Key, globalEntry.Result.Value).Result : defaultValue;
            }

            var entry = await _getEntry(value);
            if (entry == null)
                return defaultValue;

            if (entry.Expired && _fetch != null && !preventFetch)
            {
                var result = await _fetch(key, new KeyValuePair<TKey, TValue>(entry.Key, entry.Result));
                if (result.Success)
                    return _setEntry(result.Result.Key, result.Result.Value).Result;
            }

            return entry.Expired ? defaultValue : entry.Result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public async Task<TValue> FetchByIndexAsync(TIndex key, bool preventFetch)
        {
            // Failure yields default(TValue), e.g. null for a reference type or 0 for int, so a
            // stored default value cannot be told apart from a miss.
            return await FetchByIndexAsync(key, default, preventFetch);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public async Task<CacheEntry<TKey, TValue>> FetchEntryByIndexAsync(TIndex key, bool preventFetch)
        {
            // Same steps again, returning the whole entry so callers can read its key; null stands
            // for failure.
            if (!_active.TryGetValue(key, out var value))
            {
                if (_fetch == null || preventFetch)
                    return null;

                var globalEntry = await _fetch(key, default);
                return globalEntry.Success ? _setEntry(globalEntry.Result.Key, globalEntry.Result.Value) : null;
            }

            var entry = await _getEntry(value);
            if (entry == null)
                return null;

            if (entry.Expired && _fetch != null && !preventFetch)
            {
                var result = await _fetch(key, new KeyValuePair<TKey, TValue>(entry.Key, entry.Result));
                if (result.Success)
                    return _setEntry(result.Result.Key, result.Result.Value);
            }

            return entry.Expired ? null : entry;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public async Task<TKey> FetchIndexKeyAsync(TIndex key, TKey defaultValue, bool preventFetch)
        {
            // A fetched entry's key comes from the pair the fetch returned and _setEntry stored,
            // not from the index.
            var entry = await FetchEntryByIndexAsync(key, preventFetch);
            return entry == null ? defaultValue : entry.Key;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public async Task<Try<TKey>> TryFetchIndexKeyAsync(TIndex key, bool preventFetch)
        {
            var entry = await FetchEntryByIndexAsync(key, preventFetch);
            return entry == null ? new Try<TKey>(false) : new Try<TKey>(true, entry.Key);
        }
    }

    public partial class TryCache<TResult>
    {
        private bool _success;
        private TResult _result;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public TryCache()
        {
        }

        /// <summary>
        /// Supplying a result alone marks success.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public TryCache(TResult result)
        {
            _success = true;
            _result = result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public TryCache(bool success, TResult result = default)
        {
            // When omitted, the result is default(TResult), so new TryCache<T>(false) is a plain
            // failure.
            _success = success;
            _result = result;
        }

        public bool Success
        {
            get => _success;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => _success = value;
        }

        public TResult Result
        {
            get => _result;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => _result = value;
        }

        /// <summary>
        /// The stateless fetch wrapper in CacheUniqueIndex sets this to TimeSpan.MaxValue or null,
        /// depending on whether the cache has a maximum capacity.
        /// </summary>
        public TimeSpan? ExpireAfter
        {
            get => _expireAfter;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _expireAfter = value; }
        }
    }
}
