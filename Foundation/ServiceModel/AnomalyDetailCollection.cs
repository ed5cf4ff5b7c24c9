/*
 * List of anomaly details that serializes under the key anomalies and otherwise behaves like the
 * list it derives from.
 */
using Foundation.Serialization;
using System.Collections.Generic;

namespace Foundation.ServiceModel
{
   [DataObject("anomalies")]
   public class AnomalyDetailCollection : List<IAnomalyDetail>, IAnomalyDetailCollection
   {
      public AnomalyDetailCollection()
      {
      }

      public AnomalyDetailCollection(int capacity) : base(capacity)
      {
      }

      public AnomalyDetailCollection(IEnumerable<IAnomalyDetail> collection) : base(collection)
      {
      }

      /// <summary>
      /// Appends each detail to destination in list order without clearing destination first. A
      /// null destination throws.
      /// </summary>
      public virtual void CopyTo(ICollection<IAnomalyDetail> destination) => ForEach(destination.Add);
   }
}
