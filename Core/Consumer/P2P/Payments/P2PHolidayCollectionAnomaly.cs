using Core.Anomalies;
using Enterprise.Serialization;
using System;
using System.Runtime.CompilerServices;

namespace Core.Consumer.P2P.Payments
{
    /// <summary>
    /// Represents a collection of anomaly information.
    /// </summary>
    [DataRoot("anomaly")]
    public class P2PHolidayCollectionAnomaly : AnomalyCollection<DateTime>, IP2PHolidayCollection
    {
        public bool IsHoliday(DateTime date) => this.SafeReturn<bool>();
        #region Constructors

        /// <summary>
        /// Initializes an instance of P2PHolidayCollectionAnomaly.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public P2PHolidayCollectionAnomaly()
        {
        }

        #endregion Constructors
    }
}
