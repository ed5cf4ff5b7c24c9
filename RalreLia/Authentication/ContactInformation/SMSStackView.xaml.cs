/*
 * Displays a phone's SMS state, with its number, enabled-on date, verified flag, font size and
 * edit, enable and disable commands passed in through public bindable properties. Every property
 * here has a setter only. Values are stored with SetValue and are not read back anywhere in this
 * code-behind, and no command is wired to a control here.
 */
using System.Runtime.CompilerServices;
using Xamarin.CommunityToolkit.ObjectModel;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RalreLia.Authentication.ContactInformation
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SMSStackView : ContentView
    {
        public static BindableProperty IsVerifiedProperty = BindableProperty.Create(propertyName: nameof(IsVerified), returnType: typeof(bool), declaringType: typeof(SMSStackView), defaultValue: false);
        public bool IsVerified { set => SetValue(IsVerifiedProperty, value); }

        public static BindableProperty PhoneNumberProperty = BindableProperty.Create(propertyName: nameof(PhoneNumber), returnType: typeof(string), declaringType: typeof(SMSStackView), defaultValue: "");
        public string PhoneNumber { set => SetValue(PhoneNumberProperty, value); }

        /// <summary>
        /// The date arrives as a string, so any formatting is up to whoever sets it.
        /// </summary>
        public static BindableProperty EnabledOnDateProperty = BindableProperty.Create(propertyName: nameof(EnabledOnDate), returnType: typeof(string), declaringType: typeof(SMSStackView), defaultValue: "");
        public string EnabledOnDate { set => SetValue(EnabledOnDateProperty, value); }

        public static BindableProperty EditCommandProperty = BindableProperty.Create(propertyName: nameof(EditCommand), returnType: typeof(AsyncCommand), declaringType: typeof(SMSStackView));
        public AsyncCommand EditCommand { set => SetValue(EditCommandProperty, value); }

        public static BindableProperty EnableCommandProperty = BindableProperty.Create(propertyName: nameof(EnableCommand), returnType: typeof(AsyncCommand), declaringType: typeof(SMSStackView));
        public AsyncCommand EnableCommand { set => SetValue(EnableCommandProperty, value); }

        public static BindableProperty DisableCommandProperty = BindableProperty.Create(propertyName: nameof(DisableCommand), returnType: typeof(AsyncCommand), declaringType: typeof(SMSStackView));
        public AsyncCommand DisableCommand { set => SetValue(DisableCommandProperty, value); }

        /// <summary>
        /// Unlike the other properties, this one has a non-empty default,
        /// SytadorFont.SmallFontSize, which applies until a size is set.
        /// </summary>
        public static BindableProperty PhoneNumberFontSizeProperty = BindableProperty.Create(propertyName: nameof(PhoneNumberFontSize), returnType: typeof(double), declaringType: typeof(SMSStackView), defaultValue: SytadorFont.SmallFontSize);
        public double PhoneNumberFontSize { set => SetValue(PhoneNumberFontSizeProperty, value); }

        public SMSStackView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// This override only forwards to the base class, so property changes raise the usual
        /// notifications with none of the extra handling that PhoneStackView adds.
        /// </summary>
        protected override void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            base.OnPropertyChanged(propertyName);
        }
    }
}
