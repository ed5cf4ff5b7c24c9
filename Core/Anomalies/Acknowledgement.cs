/*
 * Data root for an acknowledgement, holding a private anomaly detail collection for the
 * IAnomalyContainer contract.
 */
using Core.Anomalies;

using Enterprise.Serialization;

using model = Core.Common.Operations.Model;

namespace Core.Anomalies
{
    [DataRoot("acknowledgement")]
    public partial class Acknowledgement : IAnomalyContainer
    {
        #region Fields

        /// <summary>
        /// Starts null and is tagged DataSetType.Write under the "anomalies" name.
        /// </summary>
        [DataProperty("anomalies", DataSetType.Write)]
        private IAnomalyDetailCollection _anomalies = default;

        #endregion
    }
}
