/*
 * Describes one alert subscription under the "subscription" root: an id, an optional from/thru
 * window, a format and a set of conditions. As with the other write-only members, callers can set
 * each value but cannot read it back.
 */
using System;
using System.Linq;

using Enterprise.Serialization;
using Core.Consumer.Alerts.Alert;
using static Enterprise.Utility;

namespace Core.Common.Public.Alerts
{
    [DataRoot("subscription")]
    public class DeviceSubscription
    {
        #region Properties

        [DataProperty("id", DataSetType.Write)]
        public string Id { set; private get; } = default;

        [DataProperty("from", DataSetType.Write)]
        public DateTime? From { set; private get; } = default;

        [DataProperty("thru", DataSetType.Write)]
        public DateTime? Thru { set; private get; } = default;

        /// <summary>
        /// When no format is assigned, the subscription uses `AlertFormat.Text`.
        /// </summary>
        [DataProperty("format", DataSetType.Write)]
        public AlertFormat Format { set; private get; } = AlertFormat.Text;

        /// <summary>
        /// Starts as an empty collection rather than null.
        /// </summary>
        [DataProperty("conditions", DataSetType.Write)]
        public AlertConditionCollection Conditions { set; private get; } = new AlertConditionCollection();

        #endregion
    }
}
