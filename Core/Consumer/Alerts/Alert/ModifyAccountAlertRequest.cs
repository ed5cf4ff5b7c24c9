/*
 * Groups four values under the keys "device", "account", "alert_type" and "subscription": three
 * strings and an AccountAlert. Every setter stores its value as given, so null, empty or unknown
 * values pass through unchecked, and a new instance has all four null.
 */
using Enterprise.Serialization;
using System.Runtime.CompilerServices;

namespace Core.Consumer.Alerts.Alert
{
    [DataRoot]
    public partial class ModifyAccountAlertRequest
    {
        private string _device;
        private string _account;
        private string _alertType;
        private AccountAlert _subscription;

        [DataProperty("device", DataSetType.ObjectProperty, DataSetType.Request)]
        public string Device
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _device;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _device = value;
            }
        }
        /// <summary>
        /// Account is a plain string, not a FinancialAccount or FinancialAccountReference, so it is
        /// not checked against any known account here.
        /// </summary>
        [DataProperty("account", DataSetType.ObjectProperty, DataSetType.Request)]
        public string Account
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _account;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _account = value;
            }
        }
        /// <summary>
        /// AlertType is a free string, and nothing here checks it against the AccountAlert held in
        /// Subscription.
        /// </summary>
        [DataProperty("alert_type", DataSetType.ObjectProperty, DataSetType.Request)]
        public string AlertType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _alertType;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _alertType = value;
            }
        }
        [DataProperty("subscription", DataSetType.ObjectProperty, DataSetType.Request)]
        public AccountAlert Subscription
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _subscription;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _subscription = value;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ModifyAccountAlertRequest()
        {
        }
    }
}
