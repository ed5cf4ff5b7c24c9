/*
 * Serializable fault that implements IAck explicitly. Its status code and exceptions are kept in
 * private fields, while Message always reads as null and ignores any value assigned to it. The
 * status code and exceptions are reachable only through an IAck reference, not through Anomaly
 * itself.
 */
using Core.Anomalies;

using Enterprise.Serialization;
using Enterprise.ServiceModel;
using model = Core.Common.Operations.Model;

namespace Core.Anomalies
{
    [DataRoot ("anomaly")]
    public partial class Anomaly : IAnomalyContainer, IFault, IAck
    {
        #region Fields

        private decimal _statusCode = default;

        private RequestErrorCollection _requestErrors = default;

        #endregion

        #region Properties

        decimal IAck.StatusCode
        {
            get { return this._statusCode; }
            set { this._statusCode = value; }
        }

        string IAck.Message
        {
            get { return default; }
            set { }
        }

        RequestErrorCollection IAck.Exceptions
        {
            get { return this._requestErrors; }
            set { this._requestErrors = value; }
        }

        /// <summary>
        /// Starts as an empty AnomalyDetailCollection so callers can add details without a null
        /// check; it is tagged for writing under "anomalies".
        /// </summary>
        [DataProperty ("anomalies", DataSetType.Write)]
        public virtual IAnomalyDetailCollection Anomalies { set; get; } = new AnomalyDetailCollection ();

        #endregion

    } // class Anomaly

} // namespace Core.Anomalies
