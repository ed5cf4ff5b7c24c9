/*
 * Presents the anomalies held by the base Anomaly as a typed list of T, while also exposing them
 * through the non-generic IList and ICollection interfaces. The public typed members cast `this`
 * to IList or ICollection, and the explicit implementations forward each call to `base.Anomalies`
 * cast the same way. As a result, every read and write goes through that single base collection.
 * The public `Count`, `IsReadOnly` and mutators all report and change whatever that base
 * collection reports and changes.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using Core.Anomalies;

using Enterprise.Serialization;
using static Enterprise.Utility;

namespace Core.Anomalies
{
    [DataRoot("anomaly", IgnoreEnumerator = true)]
    public partial class AnomalyCollection<T> : Anomaly, IList<T>, IReadOnlyList<T>, IList, ICollection
    {
        #region Indexer

        public T this[int index]
        {
            get
            {
                // The non-generic indexer returns object, so this cast fails at run time if the
                // stored element is not a T.
                return (T)((IList)this)[index];
            }
            set
            {
                // The current element is read first, so an out-of-range index throws before
                // anything is written. An equivalent value leaves the stored element untouched
                // rather than replacing it.
                if (value.IsEquivalentTo(this[index]))
                {
                    return;
                }

                ((IList)this)[index] = value;
            }
        }

        #endregion

        #region Properties

        public int Count
        {
            // Routed through the explicit ICollection member, which gives the same count as the
            // base collection.
            get { return ((ICollection)this).Count; }
        }

        public bool IsReadOnly
        {
            get { return ((IList)this).IsReadOnly; }
        }

        #endregion

        #region Methods

        /// <summary>
        /// The item is boxed to object and added through the non-generic path, so it lands in the
        /// base collection.
        /// </summary>
        public void Add(T item)
        {
            ((IList)this).Add(item);
        }

        public void Clear()
        {
            ((IList)this).Clear();
        }

        public void CopyTo(T[] array, int arrayIndex)
        {
            ((ICollection)this).CopyTo(array, arrayIndex);
        }

        public void Insert(int index, T item)
        {
            ((IList)this).Insert(index, item);
        }

        public void RemoveAt(int index)
        {
            ((IList)this).RemoveAt(index);
        }

        #endregion

        #region PrivateMembers

        #region Properties

        /// <summary>
        /// Writes here go straight to the base collection with no check against T. A value of
        /// another type is only rejected later, when the typed indexer casts it on read.
        /// </summary>
        object IList.this[int index]
        {
            get
            {
                return ((IList)base.Anomalies)[index];
            }
            set
            {
                ((IList)base.Anomalies)[index] = value;
            }
        }

        bool IList.IsFixedSize
        {
            get { return ((IList)base.Anomalies).IsFixedSize; }
        }

        bool IList.IsReadOnly
        {
            get { return ((IList)base.Anomalies).IsReadOnly; }
        }

        int ICollection.Count
        {
            get { return ((ICollection)base.Anomalies).Count; }
        }

        bool ICollection.IsSynchronized
        {
            get { return ((ICollection)base.Anomalies).IsSynchronized; }
        }

        object ICollection.SyncRoot
        {
            get { return ((ICollection)base.Anomalies).SyncRoot; }
        }

        #endregion

        #region Methods

        void IList.Clear()
        {
            ((IList)base.Anomalies).Clear();
        }

        /// <summary>
        /// Copying is left entirely to the base collection, including its handling of array type,
        /// bounds and rank.
        /// </summary>
        void ICollection.CopyTo(Array array, int arrayIndex)
        {
            ((ICollection)base.Anomalies).CopyTo(array, arrayIndex);
        }

        void IList.Insert(int index, object value)
        {
            ((IList)base.Anomalies).Insert(index, value);
        }

        void IList.Remove(object value)
        {
            ((IList)base.Anomalies).Remove(value);
        }

        void IList.RemoveAt(int index)
        {
            ((IList)base.Anomalies).RemoveAt(index);
        }

        #endregion

        #endregion
    }
}
