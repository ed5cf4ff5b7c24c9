/*
 * Exception that carries an anomaly detail collection, so a catch block can read structured
 * details alongside the message.
 */
using System;

namespace Core.Anomalies
{
    public class AnomalyException : Exception, IAnomalyContainer
    {
        #region Constructors

        public AnomalyException()
            : base()
        {
        }

        public AnomalyException(string message)
            : base(message)
        {
        }

        public AnomalyException(string message, Exception innerException)
            : base(message, innerException)
        {
        }

        #endregion

        #region Properties

        /// <summary>
        /// Starts empty, so Anomalies is non-null unless a caller assigns null.
        /// </summary>
        public IAnomalyDetailCollection Anomalies { set; get; } = new AnomalyDetailCollection();

        #endregion
    }
}
