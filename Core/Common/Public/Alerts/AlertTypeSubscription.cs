/*
 * Pairs one alert type definition with the contacts subscribed to it, serialized under
 * "alert_subscription". `Type` stays null until assigned, while `Contacts` starts empty.
 */
using System;

using Enterprise.Serialization;
using static Enterprise.Utility;

namespace Core.Common.Public.Alerts
{
    [DataRoot("alert_subscription")]
    public class AlertTypeSubscription : IAlertTypeSubscription
    {
        #region Properties

        [DataProperty("type", DataSetType.Write)]
        public IAlertTypeDefinition Type { set; get; } = default;

        [DataProperty("contacts", DataSetType.Write)]
        public IAlertContactCollection Contacts { set; get; } = new AlertContactCollection();

        #endregion
    }
}
