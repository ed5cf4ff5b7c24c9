/*
 * Serializable acknowledgement that carries an anomaly detail collection under the key anomalies.
 */
using Foundation.Serialization;

namespace Foundation.ServiceModel
{
   [DataObject("acknowledgement")]
   public class Acknowledgement : IAnomalyContainer
   {
      [DataProperty("anomalies")]
      private IAnomalyDetailCollection _anomalies;
   }
}
