using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;

namespace Foundation.Caching
{
  /*
   * This class implements a refresh-on-miss cache for entires of dictionaries or other similar structures.
   * The first time when a value is requested form a particular key the full batch will be fetched.
   * Each read does NOT extend expiration.
   * If a changes of a dictionary is given and all keys are fetched again,
   * the current cache is cleared and repopulated with the new batch.
   */

  /// <summary>Dictionary cache for values in shape of a dictionary, array, etc. with refresh on miss.</summary>
  /// <typeparam name="TKey">Entry key. I.E. Unique GUID identifier.</typeparam>
  /// <typeparam name="TValue">Value of interest</typeparam>
  public partial class BatchPopulatedCache<TKey, TValue> : IEnumerable<KeyValuePair<TKey, TValue>>, IDisposable
  {
    private LoadCachedBatchAsync<TKey, TValue> _fetch;

    private Dictionary<TKey, TValue> _cache;
        
    private IEqualityComparer<TKey> _comparer;
    private int _cacheFetchEntered;
    private readonly AutoResetEvent _gate = new AutoResetEvent(false);
    int _waiting = 0;
    private bool _disposed = false;

    [MethodImpl (MethodImplOptions.NoInlining)] 
    public BatchPopulatedCache (LoadCachedBatchAsync<TKey, TValue> index, 
      TimeSpan? expiration = null, IEqualityComparer<TKey> comparer = null)
    {
      _fetch = index ?? throw new ArgumentNullException (nameof (index));
      ExpireAfter = expiration ?? TimeSpan.FromHours (1);
      Comparer = comparer;
    }

    [MethodImpl (MethodImplOptions.NoInlining)]
    protected BatchPopulatedCache (TimeSpan? expiration = null, IEqualityComparer<TKey> comparer = null)
    {
      ExpireAfter = expiration ?? TimeSpan.FromHours (1);
      Comparer = comparer;
    }

    public TimeSpan ExpireAfter
    {
      [MethodImpl (MethodImplOptions.NoInlining)] set { _expireAfter = value; }
    }
    
    public IEqualityComparer<TKey> Comparer
    {
      get { return _comparer; }
      [MethodImpl (MethodImplOptions.NoInlining)] protected set { _comparer = value; }
    }

    [MethodImpl (MethodImplOptions.NoInlining)]
    public async Task<TValue> GetAsync (TKey key)
    {
      if (_disposed)
        throw new ObjectDisposedException (GetType ().FullName);

      var store = await Load ();
      return await GetOrDefaultAsync (key, store);
    }

    [MethodImpl (MethodImplOptions.NoInlining)]
    public async Task<IEnumerable<TValue>> GetAllAsync ()
    {
      if (_disposed)
        throw new ObjectDisposedException (GetType ().FullName);

      var store = await Load ();
      return store.Values;
    }

    /// <summary>Tries the gets <see cref="Try{TValue}"/>.</summary>
    /// <returns>Try{TValue}.</returns>
    /// <param name="key">Key.</param>
    /// <exception cref="ObjectDisposedException">ObjectDisposedException </exception> 
    /// <exception cref="TaskCanceledException">Async execution task is cancelled </exception> 
    /// <exception cref="OperationCanceledException">Async execution task is cancelled (through cancel token)</exception> 
    [MethodImpl (MethodImplOptions.NoInlining)]
    public async Task<Try<TValue>> TryGetAsync (TKey key)
    {
      if (_disposed)
        throw new ObjectDisposedException (GetType ().FullName);

      var isMissing = false;
      TValue value = default;
      try
      {
        var store = await Load ();
        value = await GetOrDefaultAsync (key, store);
        isMissing = value == null;
      }
      catch (Exception e)
      {
        return new Try<TValue> (e);
      }
      return isMissing 
        ? new Try<TValue> (new MissingMemberException ($"{nameof(TryGetAsync)} / Index fot key {key} was not found.")) 
        : new Try<TValue> (value);
    }


    
    /// <summary>Forces the cache to be refreshed once.</summary>
    [MethodImpl (MethodImplOptions.NoInlining)]
    public void Invalidate ()
    {
      LeaveBlocking (false);
    }

    [MethodImpl (MethodImplOptions.NoInlining)]
    private void LeaveBlocking(bool success)
    {
      for (var i = 0; i < _waiting; ++i)
        _gate.Set ();
    }

    [MethodImpl (MethodImplOptions.NoInlining)]
    protected async Task<TValue> GetOrDefaultAsync (TKey key, Dictionary<TKey, TValue> store)
    {
      if (store.TryGetValue (key, out TValue value))
        return value;
      return default(TValue);
    }



    [MethodImpl (MethodImplOptions.NoInlining)]
    private async Task Fetch ()
    {
      Interlocked.CompareExchange (ref _waiting, 0, 0);
      _waiting = 0;
      var res = await _fetch (Comparer);
      Push(res);
      LeaveBlocking (true);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected virtual void Push(Dictionary<TKey, TValue> store)
    {
      _cache = store;
    }

    [MethodImpl (MethodImplOptions.NoInlining)]
    public void Dispose()
    {
      Dispose(true);
    }

    [MethodImpl (MethodImplOptions.NoInlining)]
    protected virtual void Dispose(bool disposing)
    {
      if (!_disposed)
        GC.SuppressFinalize (this);
      _disposed = true;
    }

  }
}
