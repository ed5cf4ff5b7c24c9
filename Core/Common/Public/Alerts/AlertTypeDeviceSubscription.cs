/*
 * Pairs one alert type definition with the devices subscribed to it, serialized under
 * "alert_subscription". `Type` stays null until assigned, while `Devices` starts empty.
 */
using System;

using Enterprise.Serialization;
using static Enterprise.Utility;

namespace Core.Common.Public.Alerts
{
    [DataRoot("alert_subscription")]
    public class AlertTypeDeviceSubscription : IAlertTypeDeviceSubscription
    {
        #region Properties

        [DataProperty("type", DataSetType.Write)]
        public IAlertTypeDefinition Type { set; get; } = default;

        [DataProperty("devices", DataSetType.Write)]
        public IAlertDeviceCollection Devices { set; get; } = new AlertDeviceCollection();

        #endregion
    }
}
