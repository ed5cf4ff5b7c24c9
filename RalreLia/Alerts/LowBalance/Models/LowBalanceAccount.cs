using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Core;
using Prism.Commands;
using RalreLia.Authentication;
using RalreLia.CustomRenderers;
using Xamarin.CommunityToolkit.ObjectModel;
using Xamarin.Forms;

namespace RalreLia.Alerts.LowBalance.Models
{
    /// <summary>
    /// Low balance account.
    /// </summary>
    public partial class LowBalanceAccount : INotifyPropertyChanged
    {
        PropertyChangedEventHandler _propertyChanged;

        string _accountNickName;

        string _accountBalance;

        bool _LBASActiveStatus;

        bool _lbasPreviousStatus;

        bool _isPushNotificationsEnabled;

        bool _isEmailAlertsEnabled;

        string _accountReference;

        string _AccountStatusText;

        string _alertType;

        string _alertText;

        string _alertAmount;

        string _address;

        string _deviceName;

        List<LBAEmailAddress> _emails;

        AsyncCommand<string> _accountSelectionCommand;

        AsyncCommand<ExtendedSwitchStateChangedEventArgs> _switchChangedCommand;

        /// <summary>
        /// Occurs when property changed.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            add => _propertyChanged += value;
            [MethodImpl(MethodImplOptions.NoInlining)]
            remove => _propertyChanged -= value;
        }

        /// <summary>
        /// Ons the property changed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void OnPropertyChanged([CallerMemberName]string propertyName = null)
        {
            _propertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Account nick name.
        /// </summary>
        public string AccountNickName
        {
            get { return _accountNickName; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _accountNickName = value; OnPropertyChanged(); }
        }

        /// <summary>
        /// Account balance.
        /// </summary>

        public string AccountBalance
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _accountBalance = value; OnPropertyChanged(); }
        }

        /// <summary>
        /// Sets the LBAS active status.
        /// </summary>
        /// <value>The LBAS active status.</value>

        public bool LBASActiveStatus
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _LBASActiveStatus = value; OnPropertyChanged(); }
        }

        /// <summary>
        /// Sets the LBAS previous status.
        /// </summary>
        /// <value>The LBAS previous status.</value>
        public bool LBASPreviousStatus
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _lbasPreviousStatus = value; OnPropertyChanged(); }
        }

        /// <summary>
        /// Sets a value indicating whether this is push notifications enabled.
        /// </summary>
        /// <value><c>true</c> if this is push notifications enabled; otherwise, <c>false</c>.</value>
        public bool IsPushNotificationsEnabled
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _isPushNotificationsEnabled = value; OnPropertyChanged(); }
        }

        /// <summary>
        /// Sets a value indicating whether this is email alerts enabled.
        /// </summary>
        /// <value><c>true</c> if this is email alerts enabled; otherwise, <c>false</c>.</value>
        public bool IsEmailAlertsEnabled
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _isEmailAlertsEnabled = value; OnPropertyChanged(); }
        }

        /// <summary>
        /// Sets the account reference.
        /// </summary>
        /// <value>The account reference.</value>
        public string AccountReference
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _accountReference = value; OnPropertyChanged(); }
        }

        public string AccountStatusText
        {
            get { return _AccountStatusText; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _AccountStatusText = value; OnPropertyChanged(); }
        }

        /// <summary>
        /// Sets the type of the alert.
        /// </summary>
        /// <value>The type of the alert.</value>
        public string AlertType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _alertType = value; OnPropertyChanged(); }
        }

        /// <summary>
        /// Sets the alert text.
        /// </summary>
        /// <value>The alert text.</value>
        public string AlertText
        {
            get { return _alertText; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _alertText = value; OnPropertyChanged(); }
        }

        /// <summary>
        /// Sets the alert amount.
        /// </summary>
        /// <value>The alert amount.</value>
        public string AlertAmount
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _alertAmount = value; OnPropertyChanged(); }
        }

        /// <summary>
        /// Sets the address.
        /// </summary>
        /// <value>The address.</value>
        public string Address
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _address = value; OnPropertyChanged(); }
        }

        /// <summary>
        /// Sets the name of the device.
        /// </summary>
        /// <value>The name of the device.</value>
        public string DeviceName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _deviceName = value; OnPropertyChanged(); }
        }

        /// <summary>
        /// Emails.
        /// </summary>
        public List<LBAEmailAddress> Emails
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _emails = value; OnPropertyChanged(); }
        }

        /// <summary>
        /// Sets the account selection command.
        /// </summary>
        /// <value>The account selection command.</value>
        public AsyncCommand<string> AccountSelectionCommand
        {
            get { return _accountSelectionCommand; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _accountSelectionCommand = value; OnPropertyChanged(); }
        }

        /// <summary>
        /// Sets the switch changed command.
        /// </summary>
        /// <value>The switch changed command.</value>
        public AsyncCommand<ExtendedSwitchStateChangedEventArgs> SwitchChnagedCommand
        {
            get { return _switchChangedCommand; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _switchChangedCommand = value; OnPropertyChanged(); }
        }
    }
}
