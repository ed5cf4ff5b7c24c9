/*
 * Declares a generic dictionary type that is also an Anomaly, tagged for serialization under the
 * root name "anomaly". One class serves both the mutable IDictionary contract and the
 * IReadOnlyDictionary contract. Every member is marked NoInlining, so the JIT keeps each one as
 * its own call rather than folding it into callers.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Core.Anomalies;
using Enterprise.Serialization;

namespace Core.Consumer.Public
{
    [DataRoot("anomaly")]
    public partial class AnomalyDictionary<TKey, TValue> : Anomaly, IDictionary<TKey, TValue>, IReadOnlyDictionary<TKey, TValue>
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public AnomalyDictionary()
        {
        }

        public TValue this[TKey key]
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { }
        }

        public ICollection<TKey> Keys
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        public ICollection<TValue> Values
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        /// <summary>
        /// This is an explicit implementation, reached only through an IReadOnlyDictionary
        /// reference, where the IEnumerable signatures are required. Callers holding the class or
        /// an IDictionary reference get the public ICollection Keys and Values above instead.
        /// </summary>
        IEnumerable<TKey> IReadOnlyDictionary<TKey, TValue>.Keys
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        IEnumerable<TValue> IReadOnlyDictionary<TKey, TValue>.Values
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        public Int32 Count
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        public Boolean IsReadOnly
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Add(TKey key, TValue value)
        {
        }

        /// <summary>
        /// This overload comes from the ICollection of key/value pairs contract and takes the pair
        /// as one item rather than as a separate key and value.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Add(KeyValuePair<TKey, TValue> item)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Clear()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CopyTo(KeyValuePair<TKey, TValue>[] array, Int32 arrayIndex)
        {
        }
    }
}
