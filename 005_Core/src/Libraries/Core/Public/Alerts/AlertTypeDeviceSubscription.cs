using System;

using Enterprise.Serialization;
using Enterprise.Utility;

namespace Core.Common.Public.Alerts
{
    [DataRoot("alert_subscription")]
    public class AlertTypeDeviceSubscription : IAlertTypeDeviceSubscription
    {
        #region Properties

        [DataProperty("type", DataSetType.Write)]
        public IAlertTypeDefinition Type { set; private get; } = default;

        [DataProperty("devices", DataSetType.Write)]
        public IAlertDeviceCollection Devices { set; private get; } = new AlertDeviceCollection();

        #endregion
    }
}
