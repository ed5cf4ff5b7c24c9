using System;

using Enterprise.Serialization;
using Enterprise.Utility;

namespace Core.Common.Public.Alerts
{
    [DataRoot("alert_subscription")]
    public class AlertTypeSubscription : IAlertTypeSubscription
    {
        #region Properties

        [DataProperty("type", DataSetType.Write)]
        public IAlertTypeDefinition Type { set; private get; } = default;

        [DataProperty("contacts", DataSetType.Write)]
        public IAlertContactCollection Contacts { set; private get; } = new AlertContactCollection();

        #endregion
    }
}
