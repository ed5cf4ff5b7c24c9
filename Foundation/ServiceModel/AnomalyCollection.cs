/*
 * An anomaly that is also a list of T and is serialized as a dictionary-shaped anomaly object. It
 * implements the generic list, the read-only list and the non-generic IList. Several IList and
 * ICollection members are implemented explicitly, so callers reach those members only through a
 * cast to the matching interface.
 */
using Foundation.Serialization;
using System;
using System.Collections;
using System.Collections.Generic;

namespace Foundation.ServiceModel
{
   [DataObject("anomaly", PrimitiveType = DataPrimitiveType.Dictionary)]
   public partial class AnomalyCollection<T> : Anomaly, IList<T>, IReadOnlyList<T>, IList
   {
      public int Count { get; }

      public bool IsReadOnly { get; }

      public void Add(T item) { }

      public void Clear() { }

      public void CopyTo(T[] array, int arrayIndex) { }

      public void Insert(Int32 index, T item) { }

      public void RemoveAt(Int32 index) { }

      bool IList.IsFixedSize { get; }

      bool IList.IsReadOnly { get; }

      int ICollection.Count { get; }

      bool ICollection.IsSynchronized { get; }

      object ICollection.SyncRoot { get; }

      void IList.Clear() { }

      void ICollection.CopyTo(Array array, Int32 arrayIndex) { }

      void IList.Insert(Int32 index, Object value) { }

      void IList.Remove(object value) { }

      void IList.RemoveAt(Int32 index) { }
   }
}
