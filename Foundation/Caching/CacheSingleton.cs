/*
 * Keeps a single cached value refreshed by a background thread-pool loop that calls
 * TakeValueAsync. The loop idles until _initialized is true, then polls FetchOutOfDate and, once
 * that reports true, retries TakeValueAsync until it succeeds, pausing between polls. The loop
 * stops when Dispose sets _disposed. LeaveBlocking follows the same exit steps as CacheEntry: it
 * marks the value initialized on success, wakes one waiter on _gate and clears _cacheFetchEntered.
 */
using System;
using System.Runtime;
using System.Threading;
using System.Runtime.CompilerServices;

namespace Foundation.Caching
{
    public partial class CacheSingleton<T> : IDisposable
    {
        private T _cache;
        private FetchCacheEntryAsync<T> _handler;
        private bool _initialized = false;
        private int _cacheFetchEntered;
        private AutoResetEvent _gate;
        private int _waiting;

        public TimeSpan ExpireAfter { get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public CacheSingleton(FetchCacheEntryAsync<T> handler, TimeSpan? expire = default)
        {
            this._handler = handler;

            // A null expire falls back to one minute.
            this.ExpireAfter = expire ?? TimeSpan.FromMinutes(1);

            ThreadPool.QueueUserWorkItem(async (s) =>
            {
                while (!this._disposed)
                {
                    while (!this._disposed && (!this._initialized || !await this.FetchOutOfDate()))
                    {
                        await TaskUtilities.TimeoutAsync(10);
                    }

                    // The result of TakeValueAsync is stored directly, so a false return keeps the
                    // loop retrying and leaves _initialized false.
                    while (!this._disposed && !(this._initialized = await this.TakeValueAsync()))
                    {
                        await TaskUtilities.TimeoutAsync(10);
                    }
                }
            });
        }

        /// <summary>
        /// Adapts a stateless fetch delegate with CacheUtilities.WrapNoState and reuses the main
        /// constructor, which starts the same background loop.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public CacheSingleton(FetchStatelessCacheAsync<T> handler, TimeSpan? expire = default) : this(CacheUtilities.WrapNoState(handler), expire)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Invalidate()
        {

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void LeaveBlocking(bool success)
        {
            // This only ever sets _initialized to true; a false call leaves it as it was.
            if (success) this._initialized = success;
            if (this._waiting > 0)
            {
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
            // Repeated Dispose calls return here; _disposed also ends the background loop.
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
