/*
 * Extension methods that move an IDataReader forward with Read and pass each row to
 * caller-supplied delegates, which act on the row, build a value from it, fill a given object, or
 * fill a collection or dictionary. The Load and LoadAsync overloads treat the first row as a
 * parent and pass every later row to child delegates through PopulateChildren or
 * PopulateChildrenAsync. The skipInitial flag of those methods says whether to advance past the
 * current row first. Rows are always read synchronously; the async variants only await the
 * delegates, one at a time in array order. No method here closes or disposes the reader.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;

namespace Foundation.Data
{
    public static class DataReaderHelpers
    {
        /// <summary>
        /// NoInlining stops the JIT from inlining this method, so it keeps its own stack frame. For
        /// each row every delegate runs in array order on the same reader position, so 2 rows and 3
        /// delegates give 6 calls.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ForEach(this IDataReader source, params ProcessDataItem[] processing)
        {
            // A null or empty array throws ArgumentException before any row is read, so the reader
            // is not moved on failure.
            if (processing == null || processing.Length == 0) { throw new ArgumentException("At least one object of ProcessDataItem type must be provided."); }
            while (source.Read())
            {
                for (int x = 0; x < processing.Length; x++) { processing[x](source); }
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void BreakableForEach(this IDataReader source, params BreakableProcessDataItem[] processing)
        {
            if (processing == null || processing.Length == 0) { throw new ArgumentException("At least one object of BreakableProcessDataItem type must be provided."); }
            while (source.Read())
            {
                for (int x = 0; x < processing.Length; x++)
                {
                    // BreakLoop ends the whole method at once, leaving later delegates and rows
                    // unprocessed. SkipIteration drops only the remaining delegates for this row
                    // and goes on to the next row. Any other status moves to the next delegate.
                    DataIterationStatement status = processing[x](source);
                    if (status == DataIterationStatement.BreakLoop) { return; }
                    if (status == DataIterationStatement.SkipIteration) { break; }
                }
            }
        }
        public async static Task ForEachAsync(this IDataReader source, params ProcessDataItemAsync[] processing)
        {
            if (processing == null || processing.Length == 0) { throw new ArgumentException("At least one object of ProcessDataItemAsync type must be provided."); }
            while (source.Read())
            {
                // Each delegate is awaited before the next one starts, so delegates never run at
                // the same time over one row.
                for (int x = 0; x < processing.Length; x++) { await processing[x](source); }
            }
        }
        public async static Task BreakableForEachAsync(this IDataReader source, params BreakableProcessDataItemAsync[] processing)
        {
            if (processing == null || processing.Length == 0) { throw new ArgumentException("At least one object of BreakableProcessDataItemAsync type must be provided."); }
            while (source.Read())
            {
                for (int x = 0; x < processing.Length; x++)
                {
                    // The status rules match BreakableForEach: return stops all reading, and break
                    // leaves the delegate loop for the next row.
                    DataIterationStatement status = await processing[x](source);
                    if (status == DataIterationStatement.BreakLoop) { return; }
                    if (status == DataIterationStatement.SkipIteration) { break; }
                }
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void FragmentedForEach(this IDataReader source, ProcessDataItem processing)
        {
            if (processing == null) { throw new ArgumentException($"A valid object Of {nameof(ProcessDataItem)} must be provided."); }
            // The single delegate is called once per row until Read returns false.
            while (source.Read()) { processing(source); }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void BreakableFragmentedForEach(this IDataReader source, BreakableProcessDataItem processing)
        {
            if (processing == null) { throw new ArgumentException($"A valid object Of {nameof(ProcessDataItem)} must be provided."); }
            while (source.Read())
            {
                DataIterationStatement status = processing(source);
                // BreakLoop stops reading and leaves the reader on the row that returned it;
                // otherwise the loop reads the next row.
                if (status == DataIterationStatement.BreakLoop) { break; }
                if (status == DataIterationStatement.SkipIteration) { continue; }
            }
        }
        public static async Task FragmentedForEachAsync(this IDataReader source, ProcessDataItemAsync processing)
        {
            if (processing == null) { throw new ArgumentException($"A valid object Of {nameof(ProcessDataItemAsync)} must be provided."); }
            while (source.Read()) { await processing(source); }
        }
        public static async Task BreakableFragmentedForEachAsync(this IDataReader source, BreakableProcessDataItemAsync processing)
        {
            if (processing == null) { throw new ArgumentException($"A valid object Of {nameof(BreakableProcessDataItemAsync)} must be provided."); }
            while (source.Read())
            {
                DataIterationStatement status = await processing(source);
                if (status == DataIterationStatement.BreakLoop) { break; }
                if (status == DataIterationStatement.SkipIteration) { continue; }
            }
        }
        /// <summary>
        /// Builds one item from the first row; an empty reader yields default(T) and no delegate
        /// runs. With children, skipInitial true first moves off the parent row: for rows P, C1 and
        /// C2 the item comes from P, and every child delegate runs on C1 and then on C2. Without
        /// children, the rows after the first stay unread.
        /// </summary>
        public async static Task<T> LoadAsync<T>(this IDataReader source, CreateDataItemAsync<T> populate, params CreateChildDataItemAsync<T>[] children)
        {
            if (!source.Read()) { return default(T); }
            T item = await populate(source);
            // children?.Length > 0 is false for both a null and an empty array, so either one
            // skips child processing.
            if (children?.Length > 0) { await source.PopulateChildrenAsync(item, true, children); }
            return item;
        }
        public async static Task<T> LoadAsync<T>(this IDataReader source, CreateDataItem<T> populate, params CreateChildDataItemAsync<T>[] children)
        {
            if (!source.Read()) { return default(T); }
            // The parent is built synchronously here, but the child delegates are still awaited.
            T item = populate(source);
            if (children?.Length > 0) { await source.PopulateChildrenAsync(item, true, children); }
            return item;
        }
        public async static Task<T> LoadAsync<T>(this IDataReader source, CreateDataItemAsync<T> populate, params CreateChildDataItem<T>[] children)
        {
            if (!source.Read()) { return default(T); }
            T item = await populate(source);
            // Synchronous children go through the internal PopulateChildren with skipInitial true,
            // which moves past the parent row.
            if (children?.Length > 0) { PopulateChildren(source, item, true, children); }
            return item;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Load<T>(this IDataReader source, T destination, PopulateDataItem<T> populate, params CreateChildDataItem<T>[] children)
        {
            // With children, only the first row feeds destination and the rest go to the child
            // delegates. With no children or null, populate runs on every row against the same
            // destination, so later rows can overwrite what earlier rows set.
            if (children?.Length > 0)
            {
                if (!source.Read()) { return; }
                populate(source, destination);
                PopulateChildren(source, destination, true, children);
                return;
            }
            while (source.Read())
            {
                populate(source, destination);
            }
        }
        /// <summary>
        /// Same split as Load: one parent row plus child rows when children are given, otherwise
        /// every row goes into destination.
        /// </summary>
        public async static Task LoadAsync<T>(this IDataReader source, T destination, PopulateDataItemAsync<T> populate, params CreateChildDataItemAsync<T>[] children)
        {
            if (children?.Length > 0)
            {
                if (!source.Read()) { return; }
                await populate(source, destination);
                await source.PopulateChildrenAsync(destination, true, children);
                return;
            }
            while (source.Read()) { await populate(source, destination); }
        }
        public async static Task LoadAsync<T>(this IDataReader source, T destination, PopulateDataItem<T> populate, params CreateChildDataItemAsync<T>[] children)
        {
            if (children?.Length > 0)
            {
                if (!source.Read()) { return; }
                populate(source, destination);
                await source.PopulateChildrenAsync(destination, true, children);
                return;
            }
            while (source.Read()) { populate(source, destination); }
        }
        public async static Task LoadAsync<T>(this IDataReader source, T destination, PopulateDataItemAsync<T> populate, params CreateChildDataItem<T>[] children)
        {
            if (children?.Length > 0)
            {
                if (!source.Read()) { return; }
                await populate(source, destination);
                PopulateChildren(source, destination, true, children);
                return;
            }
            while (source.Read()) { await populate(source, destination); }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void PopulateChildren<T>(this IDataReader source, T destination, CreateChildDataItem<T>[] children)
        {
            // An empty array throws ArgumentException before reading. The internal overload's
            // do-while reads until Read returns false, so this outer loop normally runs its body
            // once, covering the first row and every row after it.
            if (children.Length == 0) { throw new ArgumentException("At least one ChildItemProcessor is required to processed child items."); }
            while (source.Read())
            {
                PopulateChildren(source, destination, false, children);
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void PopulateChildren<T>(this IDataReader source, T destination, bool skipInitial, CreateChildDataItem<T>[] children)
        {
            // With skipInitial true, Read is called before the first pass, which moves off an
            // already used parent row or onto the first row of a fresh reader. With false, the
            // current row is processed first, so the reader must already be on a row. If that
            // first Read finds no row, nothing runs.
            if (skipInitial) { if (!source.Read()) { return; } }
            do
            {
                // Every child delegate runs on each row in array order.
                for (int x = 0; x < children.Length; x++) { children[x](source, destination); }
            } while (source.Read());
        }
        /// <summary>
        /// Advances before the first pass, so a fresh reader has every row processed, while a
        /// reader sitting on a parent row skips that row. An empty children array is not rejected:
        /// the loop still reads every row without calling anything.
        /// </summary>
        public async static Task PopulateChildrenAsync<T>(this IDataReader source, T destination, params CreateChildDataItemAsync<T>[] children)
        {
            await PopulateChildrenAsync(source, destination, true, children);
        }
        public async static Task PopulateChildrenAsync<T>(this IDataReader source, T destination, bool skipInitial, params CreateChildDataItemAsync<T>[] children)
        {
            if (skipInitial) { if (!source.Read()) { return; } }
            do
            {
                for (int x = 0; x < children.Length; x++) { await children[x](source, destination); }
            } while (source.Read());
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void PopulateFragmentedSet<T>(this IDataReader source, T parent, CreateChildDataItem<T> child)
        {
            // A null delegate throws ArgumentException before any row is read.
            if (child == null) { throw new ArgumentException($"{nameof(CreateChildDataItem<T>)} is required to process a child item."); }
            while (source.Read())
            {
                child(source, parent);
            }
        }
        public static async Task PopulateFragmentedSetAsync<T>(this IDataReader source, T parent, CreateChildDataItemAsync<T> child)
        {
            if (child == null) { throw new ArgumentException($"{nameof(CreateChildDataItemAsync<T>)} is required to process a child item."); }
            while (source.Read())
            {
                await child(source, parent);
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void PopulateList<T>(this IDataReader source, ICollection<T> destination, params CreateDataItem<T>[] populate)
        {
            while (source.Read())
            {
                // Each delegate adds one element per row, in row order and then delegate order, so
                // 3 rows and 2 delegates add 6 elements. An empty populate array still consumes
                // every row and adds nothing.
                for (int x = 0; x < populate.Length; x++) { destination.Add(populate[x](source)); }
            }
        }
        public async static Task<List<T>> PopulateListAsync<T>(this IDataReader source, params CreateDataItemAsync<T>[] populate)
        {
            // Returns a new List filled through the collection overload, so an empty reader gives
            // an empty list rather than null.
            var list = new List<T>();
            await PopulateListAsync(source, list, populate);
            return list;
        }
        public async static Task PopulateListAsync<T>(this IDataReader source, ICollection<T> destination, params CreateDataItemAsync<T>[] populate)
        {
            while (source.Read())
            {
                // Each Add waits for its awaited result, so elements keep row and delegate order.
                for (int x = 0; x < populate.Length; x++) { destination.Add(await populate[x](source)); }
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void PopulateDictionary<TKey, TValue>(this IDataReader source, IDictionary<TKey, TValue> destination, PopulateDictionaryItem<TKey, TValue> populate)
        {
            while (source.Read())
            {
                KeyValuePair<TKey, TValue> pair = populate(source);
                // The indexer assigns instead of calling Add, so a repeated key keeps the value
                // from the last row that produced it rather than throwing.
                destination[pair.Key] = pair.Value;
            }
        }
        public async static Task<Dictionary<TKey, TValue>> PopulateDictionaryAsync<TKey, TValue>(this IDataReader source, PopulateDictionaryAsync<TKey, TValue> populate)
        {
            // A Dictionary with the default comparer is created, and its indexer throws
            // ArgumentNullException if populate returns a null key.
            Dictionary<TKey, TValue> list = new Dictionary<TKey, TValue>();
            await PopulateDictionaryAsync(source, list, populate);
            return list;
        }
        public async static Task PopulateDictionaryAsync<TKey, TValue>(this IDataReader source, IDictionary<TKey, TValue> destination, PopulateDictionaryAsync<TKey, TValue> populate)
        {
            while (source.Read())
            {
                KeyValuePair<TKey, TValue> pair = await populate(source);
                destination[pair.Key] = pair.Value;
            }
        }
    }
}
