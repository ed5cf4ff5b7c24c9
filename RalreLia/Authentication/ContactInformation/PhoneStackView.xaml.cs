/*
 * Displays one phone entry as a reusable view whose number, nickname, type, status flags and two
 * commands are passed in through bindable properties. Each setter goes through SetValue, which
 * raises the change that OnPropertyChanged inspects. There, the command properties are bound onto
 * EditButton and SMSEnableButton, and the SMS flag decides whether SMSEnableButton or
 * SMSEnabledFrame is shown. These controls come from the XAML, so they exist only after
 * InitializeComponent has run in the constructor.
 */
using System.Runtime.CompilerServices;
using Syncfusion.XForms.Buttons;
using Xamarin.CommunityToolkit.Extensions;
using Xamarin.CommunityToolkit.ObjectModel;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RalreLia.Authentication.ContactInformation
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PhoneStackView : ContentView
    {
        /// <summary>
        /// The three flag properties have setters only, so callers can write them, but this class
        /// reads back only IsSMSEnabled, through GetValue in OnPropertyChanged.
        /// </summary>
        private static BindableProperty IsVerifiedProperty = BindableProperty.Create(propertyName: nameof(IsVerified), returnType: typeof(bool), declaringType: typeof(PhoneStackView), defaultValue: false);
        public bool IsVerified { set => SetValue(IsVerifiedProperty, value); }

        private static BindableProperty IsSMSEnabledProperty = BindableProperty.Create(propertyName: nameof(IsSMSEnabled), returnType: typeof(bool), declaringType: typeof(PhoneStackView), defaultValue: false);
        public bool IsSMSEnabled { set => SetValue(IsSMSEnabledProperty, value); }

        private static BindableProperty IsPrimaryProperty = BindableProperty.Create(propertyName: nameof(IsPrimary), returnType: typeof(bool), declaringType: typeof(PhoneStackView), defaultValue: false);
        public bool IsPrimary { set => SetValue(IsPrimaryProperty, value); }

        /// <summary>
        /// The string properties default to an empty string rather than null, and unlike the flags
        /// they also expose getters.
        /// </summary>
        private static BindableProperty PhoneNumberProperty = BindableProperty.Create(propertyName: nameof(PhoneNumber), returnType: typeof(string), declaringType: typeof(PhoneStackView), defaultValue: "");
        public string PhoneNumber { get => (string)GetValue(PhoneNumberProperty); set => SetValue(PhoneNumberProperty, value); }

        private static BindableProperty PhoneNicknameProperty = BindableProperty.Create(propertyName: nameof(PhoneNickname), returnType: typeof(string), declaringType: typeof(PhoneStackView), defaultValue: "");
        public string PhoneNickname { get => (string)GetValue(PhoneNicknameProperty); set => SetValue(PhoneNicknameProperty, value); }

        private static BindableProperty PhoneTypeProperty = BindableProperty.Create(propertyName: nameof(PhoneType), returnType: typeof(string), declaringType: typeof(PhoneStackView), defaultValue: "");
        public string PhoneType { get => (string)GetValue(PhoneTypeProperty); set => SetValue(PhoneTypeProperty, value); }

        /// <summary>
        /// The command properties have no default, so they stay null until a caller assigns one.
        /// </summary>
        private static BindableProperty EditCommandProperty = BindableProperty.Create(propertyName: nameof(EditCommand), returnType: typeof(AsyncCommand), declaringType: typeof(PhoneStackView));
        public AsyncCommand EditCommand { get => (AsyncCommand)GetValue(EditCommandProperty); set => SetValue(EditCommandProperty, value); }

        private static BindableProperty SMSEnableCommandProperty = BindableProperty.Create(propertyName: nameof(SMSEnableCommand), returnType: typeof(AsyncCommand), declaringType: typeof(PhoneStackView));
        public AsyncCommand SMSEnableCommand { get => (AsyncCommand)GetValue(SMSEnableCommandProperty); set => SetValue(SMSEnableCommandProperty, value); }


        public PhoneStackView()
        {
            InitializeComponent();
        }

        protected override void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            base.OnPropertyChanged(propertyName);
            // Assigning EditCommand binds EditButton's Command to this view's own EditCommand
            // property, with this view as the source. A later assignment runs this step again and
            // sets a new binding in place of the earlier one.
            if (propertyName == EditCommandProperty.PropertyName)
            {
                EditButton.SetBinding(SfButton.CommandProperty, new Binding(nameof(EditCommand), source: this));
            }
            // This gives SMSEnableButton and SMSEnableCommand the same wiring.
            if (propertyName == SMSEnableCommandProperty.PropertyName)
            {
                SMSEnableButton.SetBinding(SfButton.CommandProperty, new Binding(nameof(SMSEnableCommand), source: this));
            }
            // The button and the frame always take opposite states: true hides SMSEnableButton and
            // shows SMSEnabledFrame, and false does the reverse. Assigning a value equal to the
            // current one raises no change, so setting false while it is still the default leaves
            // both as the XAML declares them.
            if (propertyName == IsSMSEnabledProperty.PropertyName)
            {
                SMSEnableButton.IsVisible = !(bool)GetValue(IsSMSEnabledProperty);
                SMSEnabledFrame.IsVisible = (bool)GetValue(IsSMSEnabledProperty);
            }
        }
    }
}
