// Stand-in: the Core.Anomalies interfaces and helpers that the anomaly classes implement and call.
using System.Collections.Generic;
using Enterprise.Serialization;

namespace Core.Anomalies
{
    public interface IFault { }

    public interface IAnomalyContainer
    {
        IAnomalyDetailCollection Anomalies { get; }
    }

    [DataRoot("anomaly_detail", DefaultType = typeof(AnomalyDetail))]
    public interface IAnomalyDetail
    {
        IAnomalyDetailCollection InnerAnomalies { get; }
        void CopyTo(IAnomalyDetail destination);
    }

    [DataRoot("anomalies", DefaultType = typeof(AnomalyDetailCollection))]
    public interface IAnomalyDetailCollection : IList<IAnomalyDetail>
    {
        void CopyTo(ICollection<IAnomalyDetail> destination);
    }

    public partial class Acknowledgement
    {
        public IAnomalyDetailCollection Anomalies { get => this._anomalies; set => this._anomalies = value; }
    }

    public static class AnomalyExtensions
    {
        public static void Merge(this ICollection<IAnomalyDetail> destination, IEnumerable<IAnomalyDetail> raised)
        {
            if (raised == null) return;
            foreach (IAnomalyDetail anomaly in raised) destination.Add(anomaly);
        }

        public static T SafeReturn<T>(this Anomaly anomaly) => default(T);
    }
}

namespace Core.Anomalies
{
    using System.Collections;

    public partial class AnomalyCollection<T>
    {
        public int IndexOf(T item) => ((IList)this).IndexOf(item);
        int IList.IndexOf(object value) => ((IList)base.Anomalies).IndexOf(value);
        bool IList.Contains(object value) => ((IList)base.Anomalies).Contains(value);
        int IList.Add(object value) => ((IList)base.Anomalies).Add(value);
        public bool Contains(T item) => ((IList)this).Contains(item);
        public bool Remove(T item)
        {
            if (!((IList)this).Contains(item)) return false;
            ((IList)this).Remove(item);
            return true;
        }
        public IEnumerator<T> GetEnumerator() { foreach (object item in (IList)base.Anomalies) yield return (T)item; }
        IEnumerator IEnumerable.GetEnumerator() => this.GetEnumerator();
    }
}

namespace Core.Consumer.Public
{
    using System.Collections;

    // An anomaly stands in for a dictionary of data and holds none.
    public partial class AnomalyDictionary<TKey, TValue>
    {
        TValue IDictionary<TKey, TValue>.this[TKey key] { get => throw new KeyNotFoundException(); set => this[key] = value; }
        TValue IReadOnlyDictionary<TKey, TValue>.this[TKey key] => throw new KeyNotFoundException();
        public bool ContainsKey(TKey key) => false;
        public bool TryGetValue(TKey key, out TValue value) { value = default(TValue); return false; }
        public bool Remove(TKey key) => false;
        public bool Contains(KeyValuePair<TKey, TValue> item) => false;
        public bool Remove(KeyValuePair<TKey, TValue> item) => false;
        public IEnumerator<KeyValuePair<TKey, TValue>> GetEnumerator() { yield break; }
        IEnumerator IEnumerable.GetEnumerator() => this.GetEnumerator();
    }
}

namespace Core.Anomalies
{
    public partial class Anomaly
    {
        public string Cause { get; set; }
        public string Message { get; set; }
    }

    public static class EquivalenceExtensions
    {
        public static bool IsEquivalentTo<T>(this T value, T other) => Equals(value, other);
    }
}
