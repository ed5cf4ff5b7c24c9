using System.ComponentModel;
using System.Runtime.CompilerServices;
using Core;
using Prism.Commands;
using Xamarin.CommunityToolkit.ObjectModel;
using Xamarin.Forms;

namespace RalreLia.Alerts.LowBalance.Models
{
    /// <summary>
    /// LBA email address.
    /// </summary>
    public partial class LBAEmailAddress : INotifyPropertyChanged
    {
        PropertyChangedEventHandler _propertyChanged;
        string _address;

        string _id;

        bool _isPrimary;

        bool _isVerified;

        AsyncCommand<string> _emailCheckedCommand;

        bool _isAssociated;

        bool _emailChecked;

        bool _emailUnChecked;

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
        /// Address.
        /// </summary>
        public string Address
        {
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
        /// Sets whether this is the primary address.
        /// </summary>

        public bool IsPrimary
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _isPrimary = value; OnPropertyChanged(); }
        }

        public bool IsVerified
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _isVerified = value; OnPropertyChanged(); }
        }

        /// <summary>
        /// Sets the email checked command.
        /// </summary>
        /// <value>The email checked command.</value>
        public AsyncCommand<string> EmailCheckedCommand
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _emailCheckedCommand = value; OnPropertyChanged(); }
        }

        public Xamarin.Forms.Color UnCheckedColor { [MethodImpl(MethodImplOptions.NoInlining)]
            set; get; }

        public bool IsAssociated
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _isAssociated = value; OnPropertyChanged(); }
        }

        /// <summary>
        /// Sets the email checked.
        /// </summary>
        /// <value>The email checked.</value>
        public bool EmailChecked
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _emailChecked = value; OnPropertyChanged(); }
        }

        /// <summary>
        /// Sets the email un checked.
        /// </summary>
        /// <value>The email un checked.</value>
        public bool EmailUnChecked
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _emailUnChecked = value; OnPropertyChanged(); }
        }
    }
}
