/*
 * Serializable detail of a single anomaly. It carries informational and repairable flags plus
 * actor, code, description, category, path and nested details, and each is written through a
 * setter into a private field under its serialized key. Nested details under inner_anomalies let
 * one detail hold a tree of further details.
 */
using Foundation.Serialization;
namespace Foundation.ServiceModel
{
   [DataObject("anomaly_detail")]
   public class AnomalyDetail : IAnomalyDetail
   {
      /// <summary>
      /// The flags are nullable so that an unset flag stays distinct from an explicit false.
      /// </summary>
      private bool? _isInformational;
      private bool? _isRepairable;
      private string _actor;
      private string _code;
      private string _description;
      private string _category;
      private string _path;
      private IAnomalyDetailCollection _innerDetails;

      [DataProperty("informational")]
      public bool? IsInformational { set => _isInformational = value; }

      [DataProperty("repairable")]
      public bool? IsRepairable { set => _isRepairable = value; }

      [DataProperty("actor")]
      public string Actor { set => _actor = value; }

      [DataProperty("code")]
      public string Code { set => _code = value; }

      [DataProperty("description")]
      public string Description { set => _description = value; }

      [DataProperty("category")]
      public string Category { set => _category = value; }

      [DataProperty("path")]
      public string Path { set => _path = value; }

      [DataProperty("inner_anomalies")]
      public IAnomalyDetailCollection InnerAnomalies { set => _innerDetails = value; }

      public virtual void CopyTo(IAnomalyDetail destination)
      {
      }
   }
}
