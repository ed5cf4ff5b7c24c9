// What the contact-information pages and view models call that nobody declares.
using System;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows.Input;
using Core.Contacts.vNext;
using Enterprise.Serialization;
using Enterprise.ServiceModel;
using Prism.Navigation;
using RalreLia.Authentication.ContactInformation.Models;
using RalreLia.Helpers;
using RalreLia.Services;
using Rg.Plugins.Popup.Extensions;
using Xamarin.CommunityToolkit.ObjectModel;
using Xamarin.Forms;

namespace RalreLia.Authentication
{
    // The customer's e-mail addresses and phones, as the server keeps them.
    [DataRoot("response")]
    public class ContactInfoResponse : Ack
    {
        [DataProperty("email_addresses", DataSetType.Content)]
        public EmailAddressCollection Emails { get; set; }
        [DataProperty("phone_numbers", DataSetType.Content)]
        public PhoneNumberCollection Phones { get; set; }
    }

    partial class ContactInfoClient
    {
        internal static class endPoint
        {
            internal const string CONTACTS = "rest/contacts";
            internal const string EMAIL = "rest/contacts/email";
            internal const string COUNTRIES = "rest/contacts/countries";
            internal const string PHONE = "rest/contacts/phone";
            internal const string PHONEDELETE = "rest/contacts/phone/delete";
            internal const string SMS = "rest/contacts/sms";
            internal const string SMSVERIFY = "rest/contacts/sms/verify";
        }

        internal async Task<ContactInfoResponse> GetContactInformation() => (await Post<ContactInfoResponse>(endPoint.CONTACTS, null, null)).Response;

        internal async Task<ContactInfoResponse> SaveEmail(IEmailAddress email) => (await Post<ContactInfoResponse>(endPoint.EMAIL, email, null)).Response;
    }
}

namespace RalreLia.Authentication.ContactInformation
{
    public static class ContactInfoExtensions
    {
        // The e-mail's nickname is its user-defined tag.
        extension(IEmailAddress email)
        {
            public string Value => email.Address;
            public string NickName
            {
                get => email.Tag;
                set { if (email is EmailAddress e) e.Tag = value; }
            }
        }
    }

    public partial class EmailAlreadyExistPage
    {
        new string Content => BodyText;
    }
}

namespace RalreLia.Authentication.ContactInformation.ViewModels
{
    public class ContactInfoLandingPageViewModel : ContactInfoLandingViewModel
    {
        public ContactInfoLandingPageViewModel(INavigationService navigationService) : base(navigationService) { Title = "Contact Information"; }
    }

    public partial class ContactInfoLandingViewModel
    {
        StackLayout ListofEmail, ListofPhones;

        // Lists what the server has on file: one row per e-mail address and per phone.
        async Task LoadAsync()
        {
            var response = await (client ??= new ContactInfoClient()).GetContactInformation();
            if (response == null || !response.Success || ListofEmail == null) return;
            _emails = response.Emails;
            _phones = response.Phones;
            numEmails = _emails.Count > 1 ? EmailCount.Multiple_Email : EmailCount.One_Email;
            numPhones = _phones.Count > 1 ? PhoneCount.Multiple_Phone : _phones.Count == 1 ? PhoneCount.One_Phone : PhoneCount.No_Phone;
            ListofEmail.Children.Clear();
            foreach (var email in _emails)
                ListofEmail.Children.Add(new EMailStackView
                {
                    EmailAddress = email.Address, EmailNickname = email.Tag, IsPrimary = email.IsPrimary == true, IsVerified = email.VerifiedOn != null,
                    EditCommand = new AsyncCommand(() => NavigationService.NavigateAsync("AddEmail", new NavigationParameters { { "response", email }, { "count", numEmails } })),
                });
            ListofPhones.Children.Clear();
            foreach (var phone in _phones)
                ListofPhones.Children.Add(new PhoneStackView
                {
                    PhoneNumber = "+" + phone.Country?.Digits + " " + phone.Number, PhoneNickname = phone.Tag, PhoneType = phone.LineType?.ToString(),
                    IsPrimary = phone.IsPrimary == true, IsSMSEnabled = phone.AllowChallenges == true, IsVerified = phone.VerifiedOn != null,
                    EditCommand = new AsyncCommand(() => NavigationService.NavigateAsync("AddPhone", new NavigationParameters { { "CustomerPhone", new Core.Models.CustomerPhoneNumber(phone) },
                        { "Country", new Core.Models.eCountryDialingCode { Digits = phone.Country?.Digits, Code = phone.Country?.Code, Name = phone.Country?.Name } }, { "PhoneCount", numPhones },
                        { "MessageInfo", new SMSResponse { IsDependencyValid = phone.AllowChallenges != true } } })),
                    SMSEnableCommand = new AsyncCommand(() => NavigationService.NavigateAsync("VerifySMSPage", new NavigationParameters { { NavigationParameterKeys.PhoneNumberKey, phone.Number }, { NavigationParameterKeys.IsReverifyKey, false } })),
                });
        }
    }

    public partial class AddEditEmailPageViewModel
    {
        public string Email => "Email Address";
        public bool IsEmailRequired => true;
        public ICommand EmailEditCommand => new Command<string>(text => { EMailAddressText = text; IsEmailInValid = false; EmailErrorText = null; });

        Task NavigateToPreviousPage() => NavigationService.GoBackAsync();

        // Checks the address, then saves it; one already on file opens the already-exists page.
        async Task ExecuteSaveEmailCommand()
        {
            var check = _eMailValidationHelper.Validate(eMailAddressText);
            if (check != EMailValidationHelper.EMailValidation.Ok)
            {
                EmailErrorText = check == EMailValidationHelper.EMailValidation.Empty ? "Enter an e-mail address." : "Enter a valid e-mail address.";
                IsEmailInValid = true;
                return;
            }
            var response = await client.SaveEmail(new EmailAddress { Id = _CustomerEmailAddress?.Id, Address = eMailAddressText.Trim(), Tag = eMailNickNameText, IsPrimary = _CustomerEmailAddress?.IsPrimary });
            if (response?.StatusCode == 409)
                await Application.Current.MainPage.Navigation.PushPopupAsync(new EmailAlreadyExistPage("E-mail Address", response.Message));
            else if (response == null || !response.Success)
                await DisplayError(response?.Message ?? "Your e-mail address could not be saved.", "OK");
            else
                await NavigationService.GoBackAsync(new NavigationParameters { { "refresh", true } });
        }
    }
}

namespace RalreLia.Helpers
{
    public static class EMailValidation
    {
        static readonly Regex Pattern = new Regex(@"^[^@\s]+@[^@\s]+\.[^@\s.]+$");

        public static EMailValidationHelper.EMailValidation Validate(this EMailValidationHelper helper, string address)
        {
            if (string.IsNullOrWhiteSpace(address)) return EMailValidationHelper.EMailValidation.Empty;
            return Pattern.IsMatch(address.Trim()) ? EMailValidationHelper.EMailValidation.Ok : EMailValidationHelper.EMailValidation.Invalid;
        }
    }
}

namespace RalreLia.Helpers.Controls
{
    // An entry with a title above it and an error line below; tells the command each new text.
    public class TitledEntry : StackLayout
    {
        public static readonly BindableProperty TextProperty = BindableProperty.Create(nameof(Text), typeof(string), typeof(TitledEntry), null, BindingMode.TwoWay, propertyChanged: (b, o, n) => ((TitledEntry)b).Entry.Text = (string)n);
        public static readonly BindableProperty ErrorMessageTextProperty = BindableProperty.Create(nameof(ErrorMessageText), typeof(string), typeof(TitledEntry), null,
            propertyChanged: (b, o, n) => { var e = ((TitledEntry)b).error; e.Text = (string)n; e.IsVisible = !string.IsNullOrEmpty((string)n); });
        readonly Label title = new Label(), error = new Label { TextColor = Color.Red, IsVisible = false };
        public Entry Entry { get; } = new Entry();

        public TitledEntry()
        {
            Children.Add(title);
            Children.Add(Entry);
            Children.Add(error);
            Entry.TextChanged += (s, e) =>
            {
                Text = e.NewTextValue;
                if (TextChangedCommand?.CanExecute(e.NewTextValue) == true) TextChangedCommand.Execute(e.NewTextValue);
            };
        }

        // The host and tests find the entry by the control's AutomationId.
        protected override void OnPropertyChanged(string propertyName = null)
        {
            base.OnPropertyChanged(propertyName);
            if (propertyName == nameof(AutomationId)) Entry.AutomationId = AutomationId;
        }

        public string TitleText { get => title.Text; set { title.Text = value; Entry.Placeholder = value; } }
        public string Text { get => (string)GetValue(TextProperty); set => SetValue(TextProperty, value); }
        public string ErrorMessageText { get => (string)GetValue(ErrorMessageTextProperty); set => SetValue(ErrorMessageTextProperty, value); }
        public ICommand TextChangedCommand { get; set; }
        public bool IsRequired { get; set; }
    }
}

namespace RalreLia.Styles
{
    public static class StyleKeys
    {
        public const string ButtonRedTransparentBackgroundStyle = "ButtonRedTransparentBackgroundStyle";
        public const string CancelEmailButtonStyle = "CancelEmailButtonStyle";
    }
}

namespace RalreLia.Controls
{
    // The dialog's panel (filled by subclasses), shown under the title with the buttons.
    public partial class SytadorDialogPage
    {
        protected readonly Grid panel = new Grid();
        protected string BodyText => (sBody?.Children.FirstOrDefault() as Label)?.Text;

        public SytadorDialogPage(string sText) : this(string.Empty, sText) { }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            if (string.IsNullOrEmpty(btnAccept.Text)) btnAccept.Text = "OK";
            if (base.Content == null)
                base.Content = new StackLayout { Children = { sTitle ?? new StackLayout(), panel.Children.Count > 0 ? panel : (View)(sBody ?? new StackLayout()), btnAccept } };
        }
    }
}

namespace RalreLia.Authentication.ContactInformation.Views
{
    public partial class ContactInfoLandingPage
    {
        // Hands the view model the two lists it fills.
        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();
            (BindingContext as ViewModels.ContactInfoLandingViewModel)?.Init(EmailList, PhoneList);
        }
    }
}
