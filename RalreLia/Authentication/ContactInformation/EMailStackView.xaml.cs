/*
 * Displays one e-mail entry and switches which of its sections is visible according to
 * verification and primary status. Callers set bindable properties, and OnPropertyChanged sends
 * each change to a handler. That handler writes into the labels and stack layouts defined in the
 * XAML. Each visibility handler reacts to only one value of its flag; the other value leaves the
 * layouts as the XAML or an earlier change left them.
 */
using Xamarin.CommunityToolkit.ObjectModel;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using RalreLia.Globalization;

namespace RalreLia.Authentication.ContactInformation
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class EMailStackView : ContentView
    {
        /// <summary>
        /// The flags default to false and the strings to null, and all four bind one-way. Their
        /// handlers run only through OnPropertyChanged, which means only when a value actually
        /// changes.
        /// </summary>
        readonly static BindableProperty IsVerifiedProperty = BindableProperty.Create(nameof(IsVerified), typeof(bool), typeof(EMailStackView), false, BindingMode.OneWay, null);
        readonly static BindableProperty IsPrimaryProperty = BindableProperty.Create(nameof(IsPrimary), typeof(bool), typeof(EMailStackView), false, BindingMode.OneWay, null);
        readonly static BindableProperty EmailAddressProperty = BindableProperty.Create(nameof(EmailAddress), typeof(string), typeof(EMailStackView), default(string), BindingMode.OneWay, null);
        readonly static BindableProperty EmailNicknameProperty = BindableProperty.Create(nameof(EmailNickname), typeof(string), typeof(EMailStackView), default(string), BindingMode.OneWay, null);
        /// <summary>
        /// The command properties bind two-way and have no handler. EditCommand is the only one
        /// with a getter.
        /// </summary>
        readonly static BindableProperty EditCommandProperty = BindableProperty.Create(nameof(EditCommand), typeof(AsyncCommand), typeof(EMailStackView), default(AsyncCommand), BindingMode.TwoWay);
        readonly static BindableProperty VerifyCommandProperty = BindableProperty.Create(nameof(VerifyCommand), typeof(AsyncCommand), typeof(EMailStackView), default(AsyncCommand), BindingMode.TwoWay);

        public bool IsVerified
        {
            set { SetValue(IsVerifiedProperty, value); }
        }

        public bool IsPrimary
        {
            set { SetValue(IsPrimaryProperty, value); }
        }

        public string EmailAddress
        {
            set { SetValue(EmailAddressProperty, value); }
        }

        public string EmailNickname
        {
            set { SetValue(EmailNicknameProperty, value); }
        }

        public AsyncCommand EditCommand
        {
            get { return (AsyncCommand)GetValue(EditCommandProperty); }
            set { SetValue(EditCommandProperty, value); }
        }

        public AsyncCommand VerifyCommand
        {
            set { SetValue(VerifyCommandProperty, value); }
        }

        public EMailStackView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The base call comes first so normal change notification happens before the child
        /// controls are updated. Each branch reads the new value back with GetValue because the
        /// public properties here have setters only.
        /// </summary>
        protected override void OnPropertyChanged(string propertyName = null)
        {
            base.OnPropertyChanged(propertyName);

            if (propertyName == IsPrimaryProperty.PropertyName)
            {
                OnIsPrimaryChanged((bool)GetValue(IsPrimaryProperty));
            }
            else if (propertyName == IsVerifiedProperty.PropertyName)
            {
                OnIsVerifiedChanged((bool)GetValue(IsVerifiedProperty));
            }
            else if (propertyName == EmailAddressProperty.PropertyName)
            {
                OnEmailAddressChanged((string)GetValue(EmailAddressProperty));
            }
            else if (propertyName == EmailNicknameProperty.PropertyName)
            {
                OnEmailNicknameChanged((string)GetValue(EmailNicknameProperty));
            }
        }

        /// <summary>
        /// Only false is handled: an unverified address shows the verify section and hides the
        /// primary one. Setting true changes no layout.
        /// </summary>
        private void OnIsVerifiedChanged(bool newValue)
        {
            if (newValue == false)
            {
                verifyStackLayout.IsVisible = true;
                primaryStackLayout.IsVisible = false;
            }
        }

        /// <summary>
        /// Only true is handled: a primary address hides the edit section and shows the primary
        /// section. If IsPrimary becomes true and IsVerified becomes false, the later change
        /// decides whether primaryStackLayout is visible.
        /// </summary>
        private void OnIsPrimaryChanged(bool newValue)
        {
            if (newValue == true)
            {
                editStackLayout.IsVisible = false;
                primaryStackLayout.IsVisible = true;
            }
        }

        private void OnEmailAddressChanged(string newValue)
        {
            // The same text goes into both labels, and a null value clears both.
            emailAddress1.Text = newValue;
            emailAddress2.Text = newValue;
        }

        private void OnEmailNicknameChanged(string newValue)
        {
            this.emailNickname.Text = newValue;
        }
    }
}
