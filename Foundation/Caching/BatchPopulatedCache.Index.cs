/*
 * Adds a second lookup to the batch cache, so an entry can be found by an index value as well as
 * by its key. IndexAll calls the three-argument fetch delegate, which reports each entry with its
 * key and index value, and fills a value store and an index together. Reads go from index value to
 * key to value. An unknown index value throws MissingMemberException, while a key absent from the
 * store yields default. The Try methods return any thrown exception, or a null result, as a failed
 * Try instead of throwing.
 */
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;

namespace Foundation.Caching
{
  public partial class BatchPopulatedCache<TKey, TValue, TIndex> : BatchPopulatedCache<TKey, TValue>
  {
    /// <summary>
    /// Batch loader that reports each entry as key, value and index value through a callback;
    /// IndexAll is the only code here that calls it.
    /// </summary>
    private LoadCachedBatchAsync<TKey, TValue, TIndex> _fetch;
    /// <summary>
    /// Maps each index value to its entry key; it is replaced as a whole, never edited in place.
    /// </summary>
    private Dictionary<TIndex, TKey> _index;

    private IEqualityComparer<TIndex> _indexComparer;

    /// <summary>
    /// Equality used for index values; when null, the dictionaries built in IndexAll fall back to
    /// default equality.
    /// </summary>
    public IEqualityComparer<TIndex> IndexComparer
    {
      get { return _indexComparer; }
      [MethodImpl (MethodImplOptions.NoInlining)] protected set { _indexComparer = value; }
    }

    [MethodImpl (MethodImplOptions.NoInlining)]
    public async Task<TKey> GetKeyAsync (TIndex key)
    {
      var indexer = await LoadIndex ();
      return await GetOrDefaultAsync (key, indexer);
    }

    [MethodImpl (MethodImplOptions.NoInlining)]
    public async Task<TValue> GetAsync (TIndex key)
    {
      var store = await Load ();
      var indexer = await LoadIndex ();
      return await GetOrDefaultAsync (key, indexer, store);
    }

    /// <summary>Tries the gets <see cref="Try{TValue}"/>.</summary>
    /// <returns>Try{TValue}.</returns>
    /// <param name="key">Key or index.</param>
    /// <exception cref="TaskCanceledException">Async execution task is cancelled </exception> 
    /// <exception cref="OperationCanceledException">Async execution task is cancelled (through cancel token)</exception> 
    [MethodImpl (MethodImplOptions.NoInlining)]
    public async Task<Try<TKey>> TryGetKeyAsync (TIndex key)
    {
      var isMissing = false;
      TKey value = default (TKey);
      try
      {
        var indexer = await LoadIndex ();
        value = await GetOrDefaultAsync (key, indexer);
        // When TKey is a non-nullable value type this is never true, so only reference or nullable
        // keys can report a miss here.
        isMissing = value == null;
      }
      catch (Exception ex)
      {
        return new Try<TKey> (ex);
      }
      return isMissing
        ? new Try<TKey> (new MissingMemberException ($"{nameof(TryGetAsync)} / Index fot key {key} was not found."))
        : new Try<TKey> (value);
    }

    /// <summary>Tries the gets <see cref="Try{TValue}"/>.</summary>
    /// <returns>Try{TValue}.</returns>
    /// <param name="key">Key or index.</param>
    /// <exception cref="TaskCanceledException">Async execution task is cancelled </exception> 
    /// <exception cref="OperationCanceledException">Async execution task is cancelled (through cancel token)</exception> 
    [MethodImpl (MethodImplOptions.NoInlining)]
    public async Task<Try<TValue>> TryGetAsync (TIndex key)
    {
      var isMissing = false;
      TValue value = default;
      try
      {
        var indexer = await LoadIndex ();
        var store = await Load ();
        value = await GetOrDefaultAsync (key, indexer, store);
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

    [MethodImpl (MethodImplOptions.NoInlining)]
    private async Task<TValue> GetOrDefaultAsync (TIndex key, Dictionary<TIndex, TKey> indexer, Dictionary<TKey, TValue> store)
    {
      // With index {"alpha"→7} and store {7→v}, "alpha" resolves to 7 and then to v; "beta" throws
      // here, before the store is read.
      TKey id = await GetOrDefaultAsync (key, indexer);
      var value = await GetOrDefaultAsync (id, store);
      return value;
    }

    [MethodImpl (MethodImplOptions.NoInlining)]
    private async Task<TKey> GetOrDefaultAsync (TIndex key, Dictionary<TIndex, TKey> index)
    {
      if (index.TryGetValue (key, out var id))
      {
        return id;
      }
      throw new MissingMemberException ($"Key {key} is not a valid key.");
    }



    [MethodImpl (MethodImplOptions.NoInlining)]
    public async Task IndexAll ()
    {
      // Both dictionaries are local, so a fetch that fails, or an Add that throws on a duplicate
      // key or index value, leaves the current index and cache untouched.
      var store = new Dictionary<TKey, TValue> (Comparer);
      var index = new Dictionary<TIndex, TKey> (IndexComparer);
      await _fetch (Comparer, IndexComparer, (key, value, lookup) =>
      {
        store.Add (key, value);
        index.Add (lookup, key); // build index as well
      });

      // Only completed dictionaries are assigned, so the shared fields never point at a partly
      // filled one.
      _index = index;
      Push(store);
    }
  }
}
