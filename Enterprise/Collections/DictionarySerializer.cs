/*
 * Wraps an IDictionary as a list of Pair objects, with attributes naming a "dictionary" root and
 * "item" entries. Every member reads or writes the wrapped dictionary directly, and positions come
 * from the dictionary's own enumeration order. Insert, RemoveAt and the indexer setter throw
 * NotSupportedException.
 */
namespace Enterprise.Collections
{
	using Enterprise.Serialization;
	using System;
	using System.Collections;
	using System.Collections.Generic;

	[DataRoot("dictionary")]
	[DataEnumeration("item", DataSetType.Content, DataSetType.Inherit)]
	public sealed class DictionarySerializer<TKey, TValue> : IList<Pair<TKey, TValue>>
	{
		/// <summary>
		/// Shared with the caller, so Add, Clear and Remove change the caller's dictionary.
		/// </summary>
		IDictionary<TKey, TValue> _dictionary;

		public DictionarySerializer(IDictionary<TKey, TValue> dictionary)
		{
			_dictionary = dictionary;
		}

		#region IList<Pair<TKey, TValue>> Members

		public void Add(Pair<TKey, TValue> item)
		{
			// A key already present fails as the dictionary's Add does; Dictionary<TKey, TValue>
			// throws ArgumentException.
			_dictionary.Add(item.Key, item.Value);
		}

		public int Count
		{
			get { return _dictionary.Count; }
		}

		public void Clear()
		{
			_dictionary.Clear();
		}

		public IEnumerator<Pair<TKey, TValue>> GetEnumerator()
		{
			foreach (KeyValuePair<TKey, TValue> kvp in _dictionary)
			{
				// A fresh Pair is built on each pass, so editing a yielded pair leaves the
				// dictionary unchanged.
				yield return new Pair<TKey, TValue>() { Key = kvp.Key, Value = kvp.Value };
			}
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}

		int IList<Pair<TKey, TValue>>.IndexOf(Pair<TKey, TValue> item)
		{
			if (item == null)
				return -1;

			// Matches on key only, ignoring the value: with keys a, b, c, any pair keyed b gives
			// 1.
			int index = 0;
			foreach (TKey key in _dictionary.Keys)
			{
				if (EqualityComparer<TKey>.Default.Equals(key, item.Key))
					return index;
				index++;
			}
			return -1;
		}

		void IList<Pair<TKey, TValue>>.Insert(int index, Pair<TKey, TValue> item)
		{
			throw new NotSupportedException();
		}

		void IList<Pair<TKey, TValue>>.RemoveAt(int index)
		{
			throw new NotSupportedException();
		}

		Pair<TKey, TValue> IList<Pair<TKey, TValue>>.this[int index]
		{
			get
			{
				if (index >= 0)
				{
					foreach (Pair<TKey, TValue> pair in this)
					{
						// Counts index down while walking the pairs: index 2 returns the third
						// pair, and an index at or past Count falls through to the throw.
						if (index-- == 0)
							return pair;
					}
				}
				throw new ArgumentOutOfRangeException("index");
			}
			set { throw new NotSupportedException(); }
		}

		#endregion

		#region ICollection<Pair<TKey,TValue>> Members

		bool ICollection<Pair<TKey, TValue>>.Contains(Pair<TKey, TValue> item)
		{
			TValue value;
			// True only when the key is present and the stored value equals the pair's value.
			return item != null
				&& _dictionary.TryGetValue(item.Key, out value)
				&& EqualityComparer<TValue>.Default.Equals(value, item.Value);
		}

		bool ICollection<Pair<TKey, TValue>>.Remove(Pair<TKey, TValue> item)
		{
			// Checking Contains first stops a pair with a matching key but a different value from
			// removing the entry.
			return ((ICollection<Pair<TKey, TValue>>)this).Contains(item) && _dictionary.Remove(item.Key);
		}

		void ICollection<Pair<TKey, TValue>>.CopyTo(Pair<TKey, TValue>[] array, int arrayIndex)
		{
			foreach (Pair<TKey, TValue> pair in this)
			{
				// Writes from arrayIndex on; an array too short fails on the array write.
				array[arrayIndex++] = pair;
			}
		}

		bool ICollection<Pair<TKey, TValue>>.IsReadOnly { get { return _dictionary.IsReadOnly; } }

		#endregion
	}
}
