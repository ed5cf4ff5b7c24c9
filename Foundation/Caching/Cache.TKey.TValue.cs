/*
 * Keyed cache that keeps entries in two concurrent dictionaries, an active store and an expiring
 * store, both built with the same key comparer. The constructors resolve default settings and a
 * default comparer, then store a two-argument fetch delegate. The stateless overloads adapt a
 * one-argument fetch into that form and can reject default results. Remove and Clear pass each
 * dropped entry to every appended index through UpdateIndexes. ReviewStores refetches expired
 * entries on the thread pool, then evicts low-weight active entries once the count exceeds
 * MaximumCapacity.
 */
using System;
using System.Linq;
using System.Threading;
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Collections.Generic;
using System.Collections.Concurrent;

namespace Foundation.Caching
{
    public partial class Cache<TKey, TValue>
    {
        public ICacheSettings Settings { get; private set; }
        public IEqualityComparer<TKey> Comparer { get; private set; }

        public Cache(ICacheSettings settings = null, IEqualityComparer<TKey> comparer = default)
        {
            // A null argument falls back to the static CacheSettings.Default instance, so every
            // cache built without settings shares that one object.
            this.Settings = settings ?? CacheSettings.Default;
            this.Comparer = comparer ?? EqualityComparer<TKey>.Default;

            // Both stores use the same comparer, so a key that matches in one store matches in the
            // other.
            this._active = new ConcurrentDictionary<TKey, CacheEntry<TKey, TValue>>(this.Comparer);
            this._expiring = new ConcurrentDictionary<TKey, CacheEntry<TKey, TValue>>(this.Comparer);
        }

        public Cache(FetchCacheEntryAsync<TKey, TValue> fetch, ICacheSettings settings = null, IEqualityComparer<TKey> comparer = default)
            : this(settings, comparer)
        {
            this._fetch = fetch;
        }

        /// <summary>
        /// The settings built here set only Expiration; MaximumCapacity stays null, so ReviewStores
        /// never evicts for capacity.
        /// </summary>
        public Cache(FetchCacheEntryAsync<TKey, TValue> fetch, TimeSpan expiration, IEqualityComparer<TKey> comparer = default)
            : this(fetch, new CacheSettings { Expiration = expiration }, comparer)
        {
        }

        /// <summary>
        /// The chained constructor stores a null fetch, which the adapter below replaces.
        /// </summary>
        public Cache(FetchStatelessCacheEntryAsync<TKey, TValue> fetch, ICacheSettings settings = null, IEqualityComparer<TKey> comparer = default, bool throwOnDefault = false)
          : this(default, settings, comparer)
        {
            // The adapter ignores its second argument and calls the one-argument fetch with the
            // key only.
            this._fetch = async (id, value) =>
            {
                var r = await fetch(id);

                if (!throwOnDefault)
                    return CacheUtilities.WrapResult(r);

                // With throwOnDefault set, a result of int type passes only when it is non-zero: 5
                // is wrapped, while 0 skips both checks and reaches the throw.
                if (r is int i && i != default)
                    return CacheUtilities.WrapResult(r);

                // A non-int result passes only when it differs from default(TValue), so a null
                // reference result throws.
                if (!(r is int) && !Equals(r, default(TValue)))
                    return CacheUtilities.WrapResult(r);

                throw new Exception("Could not cache default");
            };
        }

        public Cache(FetchStatelessCacheEntryAsync<TKey, TValue> fetch, TimeSpan expiration, IEqualityComparer<TKey> comparer = default, bool throwOnDefault = false)
            : this(fetch, new CacheSettings { Expiration = expiration }, comparer, throwOnDefault)
        {

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AppendIndex(ICacheIndex<TKey, TValue> index)
        {
            // The list stays null until the first index is appended; UpdateIndexes returns early
            // while it is null.
            if (this._indexes == default) this._indexes = new List<ICacheIndex<TKey, TValue>>();
            this._indexes.Add(index);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Remove(TKey key)
        {
            // An absent key makes TryRemove return false, so the indexes are left untouched.
            if (this._active.TryRemove(key, out var entry))
                this.UpdateIndexes(entry, entry.Value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Clear()
        {
            // The snapshot is taken before clearing so the removed entries can still be passed to
            // the indexes and disposed.
            var entries = this._active.ToArray();
            this._active.Clear();
            this._expiring.Clear();

            foreach (var kvp in entries)
            {
                this.UpdateIndexes(kvp.Value, kvp.Value.Value);
                // Disposal comes after the index update, so indexes see the entry before it is
                // disposed.
                kvp.Value.Dispose();
            }
        }


        private FetchCacheEntryAsync<TKey, TValue> _fetch;

        private ConcurrentDictionary<TKey, CacheEntry<TKey, TValue>> _active;
        private ConcurrentDictionary<TKey, CacheEntry<TKey, TValue>> _expiring;

        private List<ICacheIndex<TKey, TValue>> _indexes;

        private object _syncRoot = new object();

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void UpdateIndexes(CacheEntry<TKey, TValue> entry, TValue replaced)
        {
            if (this._indexes == default) return;
            foreach (var index in this._indexes)
            {
                index.Update(entry, replaced);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ReviewStores()
        {
            if (this._expiring.Count > 0)
            {
                // An entry is expired once LastAttempted plus Expiration is at or before local
                // now; with a five-minute Expiration, an entry last attempted five minutes ago
                // qualifies.
                var expiredKeys = this._expiring
                    .Where(kvp => kvp.Value.LastAttempted + this.Settings.Expiration <= DateTime.Now)
                    .Select(kvp => kvp.Key)
                    .ToArray();

                var expired = new ConcurrentDictionary<TKey, CacheEntry<TKey, TValue>>(this.Comparer);

                foreach (var key in expiredKeys)
                {
                    // Only keys this call actually removes are refetched, so a key taken out
                    // between the snapshot and this point is skipped.
                    if (this._expiring.TryRemove(key, out var entry))
                    {
                        expired.TryAdd(key, entry);
                    }
                }

                if (expired.Count > 0)
                {
                    // The refetch runs on a pool thread and handles entries one after another,
                    // disposing each once its fetch finishes; ReviewStores does not wait for this
                    // work.
                    ThreadPool.QueueUserWorkItem(async (s) =>
                    {
                        foreach (var item in expired)
                        {
                            await item.Value.FetchAndCacheAsync(this._fetch, this.UpdateIndexes, this.Settings);
                            item.Value.Dispose();
                        }
                    });
                }
            }

            if (this.Settings.MaximumCapacity.HasValue)
            {
                if (this._active.Count > this.Settings.MaximumCapacity)
                {
                    // Weight is the span from CachedAt to LastAttempted in milliseconds; an entry
                    // never cached gets TimeSpan.MaxValue, which puts it above any threshold.
                    var weights = this._active
                        .Select(kvp => (kvp.Key, kvp.Value.CachedAt.HasValue ?
                                               (kvp.Value.LastAttempted - kvp.Value.CachedAt.Value).TotalMilliseconds
                                               : TimeSpan.MaxValue.TotalMilliseconds))
                        .Select(kvp => (kvp.Key, kvp.Item2))
                        .ToArray();

                    var minimum = weights.Min(kvp => kvp.Item2);
                    var difference = this._active.Count - this.Settings.MaximumCapacity.Value;
                    // Entries whose weight is below minimum plus the excess count are evicted.
                    // With capacity 3 and weights 10, 11, 12, 50 and 80, the excess is 2 and the
                    // threshold is 12, so 10 and 11 are evicted. With weights 10, 40, 50, 60 and
                    // 70, only 10 is evicted.
                    var evict = new ConcurrentDictionary<TKey, CacheEntry<TKey, TValue>>(weights
                        .Where(kvp => kvp.Item2 < minimum + difference)
                        .Select(kvp => (kvp.Item1, this._active[kvp.Item1]))
                        .Select(kvp => new KeyValuePair<TKey, CacheEntry<TKey, TValue>>(kvp.Item1, kvp.Item2)), this.Comparer);

                    foreach (var item in evict)
                    {
                        if (this._active.TryRemove(item.Key, out var entry))
                        {
                            entry.Dispose();
                        }
                    }
                }
            }
        }
    }
}
