/*
 * Result wrapper pairing a success flag and a value with a list of anomaly messages. Every
 * constructor ends in the (success, result) one, which creates a new empty message list.
 */
using System.Collections.Generic;

using Core.Anomalies;

namespace Core.Anomalies
{
    public class Try<TResult>
    {
        #region

        /// <summary>
        /// One shared instance per TResult, so its settable Messages list is shared by every caller
        /// that uses Failed.
        /// </summary>
        public static Try<TResult> Failed { get; } = new Try<TResult>(false);

        #endregion

        #region Constructors

        public Try(): this(false)
        {
        }

        public Try(TResult result) : this(true, result: result)
        {
        }

        public Try(bool success, TResult result = default)
        {
            this.Success = success;
            this.Result = result;
            this.Messages = new AnomalyDetailCollection();
        }

        public Try(IAnomalyDetail anomaly) : this(anomalies: new IAnomalyDetail[] { anomaly })
        {
        }

        /// <summary>
        /// Starts from the failed default, so Success stays false and the given details are merged
        /// into the new list.
        /// </summary>
        public Try(IEnumerable<IAnomalyDetail> anomalies) : this()
        {
            this.Messages.Merge(anomalies);
        }

        #endregion

        #region Properties

        public bool Success { get; set; } = false;

        public TResult Result { get; set; } = default;

        public IAnomalyDetailCollection Messages { get; set; } = new AnomalyDetailCollection();

        #endregion

    }
}
