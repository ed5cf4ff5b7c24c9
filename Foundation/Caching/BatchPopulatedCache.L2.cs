/*
 * Loads a whole batch from the fetch delegate into the cache and wakes waiting callers, checks
 * whether a key exists by scanning the loaded entries with the configured comparer, and enumerates
 * and counts the current cache.
 */
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;

namespace Foundation.Caching
{
  public partial class BatchPopulatedCache<TKey, TValue>
  {
    [MethodImpl (MethodImplOptions.NoInlining)]
    public async Task IndexAll ()
    {
      Interlocked.CompareExchange (ref _waiting, 0, 0);
      _waiting = 0;
      // Push replaces the cache with the fetched dictionary, then _gate is set once for each
      // waiter counted in _waiting since the reset.
      var store = await _fetch (Comparer);
      Push(store);
      LeaveBlocking (true);
    }

    [MethodImpl (MethodImplOptions.NoInlining)]
    private async Task<bool> KeyExists (TKey id)
    {
      var store = await Load ();
      // This is a linear scan rather than a dictionary lookup. It returns true on the first match
      // and false for an empty store.
      foreach(var kv in store)
      { 
        var equal = await AreEqual (kv.Key, id);
        if (equal)
          return equal;
      }
      return false;
    }

    [MethodImpl (MethodImplOptions.NoInlining)]
    private Task<bool> AreEqual (TKey l, TKey r)
    {
      // With no comparer, a null left key gives false, even when the right key is also null.
      return Comparer == null 
        ? Task.FromResult(l?.Equals (r) ?? false) 
        : Task.FromResult(Comparer.Equals (l, r));
    }


    [MethodImpl (MethodImplOptions.NoInlining)]
    public IEnumerator<KeyValuePair<TKey, TValue>> GetEnumerator ()
    {
      foreach(var i in _cache)
        yield return i;
    }

    [MethodImpl (MethodImplOptions.NoInlining)]
    IEnumerator IEnumerable.GetEnumerator ()
    {
      return _cache.GetEnumerator();
    }

    public int Count 
      { [MethodImpl (MethodImplOptions.NoInlining)] get { return _cache?.Count ?? 0; } }

  }
}
