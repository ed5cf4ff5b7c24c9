/*
 * Serializable anomaly record that holds a detail collection and an overflow dictionary. The
 * detail collection is set through Anomalies and serialized as anomalies. The overflow dictionary
 * is exposed as AdditionalProperties.
 */
using Foundation.Serialization;
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
namespace Foundation.ServiceModel
{
   [DataObject("anomaly")]
   public partial class Anomaly : IDictionarySerialization, ICustomDictionarySerialization, IDictionaryDeserialization, IAnomalyContainer, IFault
   {
      private IAnomalyDetailCollection _anomalyDetails;
      private Dictionary<string, Object> _overflow;

      [DataProperty("anomalies")]
      public virtual IAnomalyDetailCollection Anomalies { set => _anomalyDetails = value; }

      public IDictionary<string, object> AdditionalProperties
      {
         [MethodImpl(MethodImplOptions.NoInlining)]
         get => _overflow;
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      void IDictionaryDeserialization.AppendFromDeserialization(MapDeserializationOptions options, String key, Object value)
      {
      }
   }
}
