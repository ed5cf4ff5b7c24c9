using Core.Anomalies;
using Enterprise.Serialization;

namespace Online.Consumer.TaxDocs.Form
{
   /// <summary>
   /// Serialization root element for <see cref="FormCollectionAnomaly"/> type.
   /// </summary>
   [DataRoot]
   public class FormCollectionAnomaly : AnomalyCollection<IForm>, IFormCollection
   {
   }
}
