/*
 * Holds one keyed cached value with its cache and attempt timestamps, and refreshes it through a
 * caller-supplied async fetch delegate while holding a per-entry flag. FetchAndCacheAsync spins on
 * TryEnterAsync and returns early if another caller refreshed within settings.Expiration.
 * Otherwise it fetches, applies the result and reports the replaced value through the updated
 * callback. Every exit goes through LeaveBlocking, which restamps on success, wakes one waiter on
 * _gate and clears _cacheFetchEntered.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Collections.Generic;

namespace Foundation.Caching
{
    public partial class CacheEntry<TKey, TValue> : IDisposable
    {
        public TKey Key { get; internal set; }
        public TValue Value { get; internal set; }

        /// <summary>
        /// Stamped at construction, so an entry that was never fetched still reports when it was
        /// created.
        /// </summary>
        public DateTime LastAttempted { get; private set; } = DateTime.Now;

        public DateTime? CachedAt { get; private set; }
        public TimeSpan? ExpireAfter { get; private set; }

        public CacheEntry() { }
        public CacheEntry(TKey key) => this.Key = key;
        public CacheEntry(TKey key, TValue value)
        {
            this.Key = key;
            this.Set(value);
        }

        /// <summary>
        /// Copies the value, timestamps and expiry only when the wrapped value is a non-null
        /// TValue; otherwise only Key is set and CachedAt stays null, so the first
        /// FetchAndCacheAsync fetches.
        /// </summary>
        public CacheEntry(TKey key, TryCache<TValue> value)
        {
            this.Key = key;

            if (value.Value is TValue val)
            {
                this.Value = val;
                this.CachedAt = value.ModifiedAt;
                this.LastAttempted = value.ModifiedAt;
                this.ExpireAfter = value.ExpireAfter;
            }
        }

        public async Task FetchAndCacheAsync(FetchCacheEntryAsync<TKey, TValue> fetch, CacheEntryUpdated<TKey, TValue> updated, ICacheSettings settings)
        {
            while (!await this.TryEnterAsync()) ;
            // A null CachedAt makes the sum null and the comparison false, so the fetch goes
            // ahead; e.g. cached at 12:00 with a 5-minute expiration, a caller at 12:03 leaves
            // without fetching.
            if (this.CachedAt + settings.Expiration > DateTime.Now) { this.LeaveBlocking(false); return; }   // cached by the caller this one waited for

            var previousValue = fetch(this.Key, this.Value).ConfigureAwait(false) switch
            {
                var handled => await handled
            };

            // Skip keeps the current value, but LeaveBlocking(true) still restamps CachedAt and
            // LastAttempted.
            if (previousValue.Source is CacheSource.Skip)
            {
                this.LeaveBlocking(true);
                return;
            }

            var cachedAt = previousValue.ModifiedAt;

            // A failed read or an excluded default value leaves the value and its timestamps
            // untouched.
            if (!previousValue.Get(false, out TValue _previous)
                || settings.ExcludeIfDefault && EqualityComparer<TValue>.Default.Equals(_previous, default(TValue)))
            {
                this.LeaveBlocking(false);
                return;
            }

            this.LastAttempted = DateTime.Now;

            if (this.CachedAt.HasValue)
            {
                // A ModifiedAt equal to the one already cached counts as unchanged: the callback
                // is not called and the entry is only restamped.
                if (this.CachedAt == cachedAt)
                {
                    this.LeaveBlocking(true);
                    return;
                }
            }
            else
            {
                this.CachedAt = cachedAt;
            }

            // The callback sees the prior value only for a Hit with a non-null current value;
            // otherwise it gets default.
            TValue _old = previousValue.Source is CacheSource.Hit && this.Value is TValue _value ? _value : default;
            this.Value = _previous;
            this.ExpireAfter = previousValue.ExpireAfter;
            // Runs while the entry is still held, before the flag is cleared.
            updated(this, _old);
            this.LeaveBlocking(true);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Invalidate()
        {
            this.CachedAt = null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void Set(TValue value)
        {
            this.LastAttempted = DateTime.Now;
            this.CachedAt = DateTime.Now;
            this.Value = value;
        }

        private int _cacheFetchEntered;
        private AutoResetEvent _gate;
        private int _waiting;

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void LeaveBlocking(bool success)
        {
            if (success) this.Set(this.Value);
            if (this._waiting > 0)
            {
                // Wakes one waiter and pauses briefly before the flag is released.
                this._gate.Set();
                TaskUtilities.Sleep(10);
            }

            Interlocked.Exchange(ref this._cacheFetchEntered, 0);
        }

        private bool _disposed;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void Dispose(bool disposing)
        {
            if (this._disposed) return;
            if (disposing)
            {
                this._gate?.Dispose();
                this._gate = default;
            }

            this._disposed = true;
        }
    }
}
