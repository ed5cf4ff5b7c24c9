using System.ComponentModel;
using System.Runtime.CompilerServices;
using Core;
using Xamarin.CommunityToolkit.ObjectModel;
using Xamarin.Forms;

namespace RalreLia.Alerts.LowBalance.Models
{
    /// <summary>
    /// LBA push notification.
    /// </summary>
    public class LBAPushNotification : INotifyPropertyChanged
    {
        /// <summary>
        /// This backs PropertyChanged. It is null while nothing is subscribed.
        /// </summary>
        PropertyChangedEventHandler _propertyChanged;
        string _address;

        string _id;

        bool _isPrimary;

        bool _isVisible;

        bool _isTextVisible;

        AsyncCommand<string> _pushNotificationCheckedCommand;

        bool _isAssociated;

        bool _pushChecked;

        bool _pushUnChecked;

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
            // With no subscribers this does nothing. Each setter calls it without arguments, so
            // the event carries that property's own name.
            _propertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Address.
        /// </summary>
        public string Address
        {
            // Every setter here raises PropertyChanged even when the new value equals the old one,
            // so bindings refresh on each assignment.
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _address = value; OnPropertyChanged(); }
        }

        /// <summary>
        /// Id.
        /// </summary>
        public string Id
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _id = value; OnPropertyChanged(); }
        }

        /// <summary>
        /// Sets whether this is the primary entry.
        /// </summary>

        public bool IsPrimary
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _isPrimary = value; OnPropertyChanged(); }
        }

        public bool IsVisible
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _isVisible = value; OnPropertyChanged(); }
        }

        public bool IsTextVisible
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _isTextVisible = value; OnPropertyChanged(); }
        }

        /// <summary>
        /// Sets the push notification checked command.
        /// </summary>
        /// <value>The push notification checked command.</value>
        public AsyncCommand<string> PushNotificationCheckedCommand
        {
            // A null command is stored as given and still raises a notification.
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _pushNotificationCheckedCommand = value; OnPropertyChanged(); }
        }

        /// <summary>
        /// This is the only property with a getter, and it raises no change notification, so a new
        /// colour shows only when a binding next reads it.
        /// </summary>
        public Xamarin.Forms.Color UnCheckedColor
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set; get;
        }

        public bool IsAssociated
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _isAssociated = value; OnPropertyChanged(); }
        }

        /// <summary>
        /// Sets the push notification checked.
        /// </summary>
        /// <value>The push notification checked.</value>
        public bool PushChecked
        {
            // PushChecked and PushUnChecked are separate fields. Setting one leaves the other
            // unchanged.
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _pushChecked = value; OnPropertyChanged(); }
        }

        /// <summary>
        /// Sets the push notification un checked.
        /// </summary>
        /// <value>The push notification un checked.</value>
        public bool PushUnChecked
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _pushUnChecked = value; OnPropertyChanged(); }
        }


    }
}
