// Stand-in: the cache members their callers use (fetch by key, entry gate, batch loading, wrappers).
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Foundation.ServiceModel;

namespace Foundation.Caching
{
    public enum CacheSource { Miss, Hit, Skip }

    public partial class TryCache<TResult>
    {
        private TimeSpan? _expireAfter;
        private CacheSource? _source;

        public TResult Value => _result;
        public DateTime ModifiedAt { get; set; } = DateTime.Now;
        public CacheSource Source { get => _source ?? (_success ? CacheSource.Hit : CacheSource.Miss); set => _source = value; }

        public bool Get(bool throwOnMissing, out TResult value)
        {
            value = _result;
            if (!_success && throwOnMissing) throw new KeyNotFoundException("The value was not fetched.");
            return _success;
        }
    }

    public static class CacheUtilities
    {
        public static TryCache<T> WrapResult<T>(T result) => new TryCache<T>(result);

        public static FetchCacheEntryAsync<T> WrapNoState<T>(FetchStatelessCacheAsync<T> fetch) => async state => new TryCache<T>(await fetch().ConfigureAwait(false));
    }

    public static class TaskUtilities
    {
        public static void Sleep(int milliseconds) => Thread.Sleep(milliseconds);

        public static Task TimeoutAsync(int milliseconds) => Task.Delay(milliseconds);
    }

    public partial class CacheEntry<TKey, TValue>
    {
        public TValue Result => this.Value;

        public bool Expired => !this.CachedAt.HasValue || (this.ExpireAfter.HasValue && this.CachedAt.Value + this.ExpireAfter.Value <= DateTime.Now);

        // Enters the entry's fetch gate; false after waiting for another fetch to finish.
        public async Task<bool> TryEnterAsync()
        {
            if (Interlocked.CompareExchange(ref this._cacheFetchEntered, 1, 0) == 0) return true;
            LazyInitializer.EnsureInitialized(ref this._gate, () => new AutoResetEvent(false));
            Interlocked.Increment(ref this._waiting);
            await Task.Run(() => this._gate.WaitOne(100)).ConfigureAwait(false);
            Interlocked.Decrement(ref this._waiting);
            return false;
        }
    }

    public partial class Cache<TKey, TValue>
    {
        // Returns the cached value of the key, fetching it when missing or expired.
        public async Task<TValue> FetchAsync(TKey key)
        {
            this.ReviewStores();
            var entry = this._active.GetOrAdd(key, k => new CacheEntry<TKey, TValue>(k));
            if (!entry.CachedAt.HasValue || entry.CachedAt.Value + this.Settings.Expiration <= DateTime.Now)
                await entry.FetchAndCacheAsync(this._fetch, this.UpdateIndexes, this.Settings).ConfigureAwait(false);
            if (!entry.CachedAt.HasValue) this._active.TryRemove(key, out _);
            return entry.Value;
        }

        public TryCache<TValue> TryGet(TKey key) => this._active.TryGetValue(key, out var entry) && entry.CachedAt.HasValue && entry.CachedAt.Value + this.Settings.Expiration > DateTime.Now
            ? new TryCache<TValue>(entry.Value) { ModifiedAt = entry.CachedAt.Value } : new TryCache<TValue>();

        public void Set(TKey key, TValue value)
        {
            var entry = this._active.GetOrAdd(key, k => new CacheEntry<TKey, TValue>(k));
            var replaced = entry.Value;
            entry.Set(value);
            this.UpdateIndexes(entry, replaced);
        }
    }

    public partial class CacheSingleton<T>
    {
        private DateTime _fetchedAt;

        private Task<bool> FetchOutOfDate() => Task.FromResult(DateTime.Now - this._fetchedAt >= this.ExpireAfter);

        private async Task<bool> TakeValueAsync()
        {
            if (!(await this._handler(this._cache).ConfigureAwait(false)).Get(false, out var value)) return false;
            this._cache = value;
            this._fetchedAt = DateTime.Now;
            return true;
        }
    }

    public partial class BatchPopulatedCache<TKey, TValue>
    {
        private TimeSpan _expireAfter;
        private DateTime _loadedAt;

        protected virtual Task Reload() => this.Fetch();

        // Returns the loaded batch, (re)loading it once when missing or expired while other callers wait.
        protected async Task<Dictionary<TKey, TValue>> Load()
        {
            while (this._cache == null || DateTime.Now - this._loadedAt >= this._expireAfter)
            {
                if (Interlocked.CompareExchange(ref this._cacheFetchEntered, 1, 0) == 0)
                {
                    try { await this.Reload().ConfigureAwait(false); this._loadedAt = DateTime.Now; }
                    finally { Interlocked.Exchange(ref this._cacheFetchEntered, 0); }
                }
                else
                {
                    Interlocked.Increment(ref this._waiting);
                    await Task.Run(() => this._gate.WaitOne(100)).ConfigureAwait(false);
                }
            }
            return this._cache;
        }
    }

    public partial class BatchPopulatedCache<TKey, TValue, TIndex>
    {
        public BatchPopulatedCache(LoadCachedBatchAsync<TKey, TValue, TIndex> index, TimeSpan? expiration = null, IEqualityComparer<TKey> comparer = null, IEqualityComparer<TIndex> indexComparer = null)
            : base(expiration, comparer)
        {
            this._fetch = index ?? throw new ArgumentNullException(nameof(index));
            this.IndexComparer = indexComparer;
        }

        protected override Task Reload() => this.IndexAll();

        private async Task<Dictionary<TIndex, TKey>> LoadIndex()
        {
            await this.Load().ConfigureAwait(false);
            return this._index;
        }
    }
}

namespace Foundation
{
    public partial class Try<TResult>
    {
        public Try(Exception error) : this(new AnomalyDetail { Code = error.GetType().Name, Description = error.Message }) { }
    }
}
