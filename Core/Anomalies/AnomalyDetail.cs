/*
 * Holds the details of one anomaly for serialization under the "anomaly_detail" root, with nested
 * details kept in `InnerAnomalies`. Every scalar property has a public setter and a private
 * getter, so other code can assign these values but cannot read them back. `InnerAnomalies` starts
 * as an empty collection so it is present without being assigned.
 */
using System;

using Core.Anomalies;

using Enterprise.Serialization;

using model = Core.Common.Operations.Model;

namespace Core.Anomalies
{
    [DataRoot("anomaly_detail")]
    public class AnomalyDetail : IAnomalyDetail
    {
        #region Constructors

        public AnomalyDetail()
            : base()
        {    
        }

        #endregion

        #region Properties

        [DataProperty("informational", DataSetType.Write)]
        public bool? IsInformational { set; private get; } = default;

        [DataProperty("repairable", DataSetType.Write)]
        public bool? IsRepairable { set; private get; } = default;

        [DataProperty("actor", DataSetType.Write)]
        public string Actor { set; private get; } = default;

        [DataProperty("code", DataSetType.Write)]
        public string Code { set; private get; } = default;

        [DataProperty("description", DataSetType.Write)]
        public string Description { set; private get; } = default;

        [DataProperty("category", DataSetType.Write)]
        public string Category { set; private get; } = default;

        [DataProperty("path", DataSetType.Write)]
        public string Path { set; private get; } = default;

        [DataProperty("inner_anomalies", DataSetType.Write)]
        public IAnomalyDetailCollection InnerAnomalies { set; get; } = new AnomalyDetailCollection();

        #endregion

        #region Methods

        /// <summary>
        /// Only `InnerAnomalies` is copied, into the destination's own collection. Both
        /// `destination` and its `InnerAnomalies` must be non-null, and none of the scalar
        /// properties are carried over.
        /// </summary>
        public virtual void CopyTo(IAnomalyDetail destination)
        {
            this.InnerAnomalies.CopyTo(destination.InnerAnomalies);
        }

        #endregion

    } // class AnomalyDetail

} // namespace Core.Anomalies
