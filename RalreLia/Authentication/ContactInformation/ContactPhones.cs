// What the phone and SMS pages of contact information call that nobody declares.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Windows.Input;
using Bank.Online.Geography;
using Core.Contacts.vNext;
using Core.Models;
using Core.Models.Enumeration;
using Enterprise.Security.Authentication.Challenges;
using Enterprise.Serialization;
using Enterprise.ServiceModel;
using Prism.Navigation;
using RalreLia.Authentication.ContactInformation.Models;
using RalreLia.Helpers;
using RalreLia.Services;
using Syncfusion.XForms.Buttons;
using Xamarin.CommunityToolkit.ObjectModel;
using Xamarin.Forms;

namespace Core.Models
{
    // The phone the edit page receives: a copy of the one on file.
    public class CustomerPhoneNumber : PhoneNumber
    {
        public CustomerPhoneNumber(IPhoneNumber p)
        {
            Id = p.Id; Number = p.Number; Tag = p.Tag; Ordinal = p.Ordinal; IsPrimary = p.IsPrimary; IsEnabled = p.IsEnabled;
            AllowChallenges = p.AllowChallenges; VerifiedOn = p.VerifiedOn; IsSMSEligible = p.IsSMSEligible; Country = p.Country; LineType = p.LineType; UsageType = p.UsageType;
        }
    }

    // The phone's country as the edit page receives it.
    public class eCountryDialingCode : CountryCallingCode
    {
        public string Country => Name;
    }
}

namespace Core.Models.Enumeration
{
    // Pending: SMS alerts are on for the phone.
    public enum PhoneState { Active, Pending, Inactive }
}

namespace RalreLia
{
    public static partial class Strings
    {
        public const string personalType = "Personal";
        public const string decryptionfail = "Something went wrong. Please try again later.";
    }
}

namespace RalreLia.Services
{
    public interface IDeviceContext { }
    public interface IConfigurationRepository { }
    public enum VerificationScope { OnBoarding, ReVerify }

    public static class NavigationParameterKeys
    {
        public const string PhoneNumberKey = "PhoneNumber";
        public const string IsReverifyKey = "IsReverify";
    }
}

namespace RalreLia.ViewModels
{
    public partial class ViewModelBase
    {
        protected bool SetData<T>(ref T field, T value, [CallerMemberName] string name = null) => SetProperty(ref field, value, name);
    }
}

namespace RalreLia.Helpers
{
    public partial class PhoneValidationHelper
    {
        // The number's digits must fit the country's length.
        public static string Validate(string digits, ICountryDialingCode code)
        {
            if (string.IsNullOrEmpty(digits)) return "Enter a phone number.";
            if (code == null) return "Select a country code.";
            return digits.Length < (code.Min_Digits ?? 1) || digits.Length > (code.Max_Digits ?? 15) ? "Enter a valid phone number." : null;
        }
    }

    public static class MessageResource
    {
        public static Task ShowMessage(string message, string title) => Application.Current.MainPage.DisplayAlert(title, message, "OK");
    }

    public static class ExceptionHandler
    {
        public static void CreateAndSendRecord(Exception ex) => Console.Error.WriteLine(ex);
    }
}

namespace RalreLia.Authentication
{
    [DataRoot("response")]
    public class CountryCodesResponse : Ack
    {
        [DataProperty("country_codes", DataSetType.Content)]
        public CountryDialingCodeCollection Codes { get; set; }
    }

    partial class ContactInfoClient
    {
        public ContactInfoClient(IDeviceContext device, IConfigurationRepository configuration) : this((Page)null) { }

        internal async Task<CountryCodesResponse> GetCountryCodes() => (await Post<CountryCodesResponse>(endPoint.COUNTRIES, null, null)).Response;
        internal async Task<ContactInfoResponse> SavePhone(IPhoneNumber phone) => (await Post<ContactInfoResponse>(endPoint.PHONE, phone, null)).Response;
        internal async Task<ContactInfoResponse> DeletePhone(string id) => (await Post<ContactInfoResponse>(endPoint.PHONEDELETE, new PhoneNumber { Id = id }, null)).Response;
        internal async Task<ContactInfoResponse> SendSMSCode(string number) => (await Post<ContactInfoResponse>(endPoint.SMS, new PhoneNumber { Number = number }, null)).Response;

        internal async Task<ContactInfoResponse> VerifySMSCode(string number, string code)
        {
            var answer = new Response { Value = code };
            answer.Properties["number"] = number;
            return (await Post<ContactInfoResponse>(endPoint.SMSVERIFY, answer, null)).Response;
        }
    }
}

namespace RalreLia.Authentication.ContactInformation
{
    public static class PhoneExtensions
    {
        // The other contract version's names for the Core phone's members.
        extension(IPhoneNumber phone)
        {
            public string Name => phone.Tag;
            public PhoneState State => phone.IsEnabled == false ? PhoneState.Inactive : phone.AllowChallenges == true ? PhoneState.Pending : PhoneState.Active;
            public ContactUsageType PhoneNumberUsage
            {
                get => phone.UsageType?.Value ?? ContactUsageType.Unknown;
                set { if (phone is PhoneNumber p) p.UsageType = value; }
            }
            public PhoneLineType PhoneNumberType
            {
                get => phone.LineType?.Value ?? PhoneLineType.Unknown;
                set { if (phone is PhoneNumber p) p.LineType = value; }
            }
        }

        extension(ICountryDialingCodeCollection codes)
        {
            public IEnumerable<ICountryDialingCode> CountryDialingCodes => codes;
        }

        extension(ICountryDialingCode code)
        {
            public string DialingCode => code.Code;
        }
    }

    public partial class CountryDialingCodeSelectionViewModel
    {
        bool SetProperty<T>(ref T field, T value, [CallerMemberName] string name = null)
        {
            field = value;
            OnPropertyChanged(name);
            return true;
        }
    }
}

namespace RalreLia.Authentication.ContactInformation.Models
{
    public partial class SMSResponse
    {
        public enum MessageTypes { DeactivatedPhone }
        public bool IsDependencyValid { get; set; }
        public bool IsServiceFlagAlive { get; set; }
        public bool IsServicebitActive { get; set; }
        public bool IsPhoneBitActive { get; set; }
        public MessageTypes MessageType { get; set; }
    }
}

namespace RalreLia.Authentication.ContactInformation.ViewModels
{
    public partial class AddEditPhonePageViewModel
    {
        AsyncCommand selectCountryCodeCommand;

        public string Phone => "Phone Number";
        public string Nickname => "Nickname";
        public string PhoneError => PhoneErrorText;
        public ICommand PhoneEditCommand => new Command<string>(text => { PhoneNumberText = text; IsPhoneInValid = false; PhoneErrorText = null; });
        public ICommand NicknameEditCommand => new Command<string>(text => PhoneNickNameText = text);
        public AsyncCommand SelectCountryCodeCommand => selectCountryCodeCommand ??= new AsyncCommand(SelectCountryCodeAsync, allowsMultipleExecutions: false);

        public override void Initialize(INavigationParameters parameters)
        {
            base.Initialize(parameters);
            Title = parameters.GetValue<CustomerPhoneNumber>("CustomerPhone") == null ? "Add Phone" : "Edit Phone";
        }

        // The page's radio buttons: the landline one and the personal one report their state.
        public void LineType_StateChanged(bool? state) => LineType_StateChanged(state == true ? "Landline" : "Mobile", state == true);
        public void UsageType_StateChanged(bool? state) => UsageType_StateChanged(Strings.personalType, state == true);

        void HyperlinkStateChanged(PhoneState state, string number) => bSMSEnabled = state == PhoneState.Pending;

        async Task GetCountryCodesAsync()
        {
            if (data == null) data = (await (client ??= new ContactInfoClient()).GetCountryCodes())?.Codes;
        }

        void GetCountryCodes(object sender, CountryCodeSelectedEventArg e)
        {
            SelectedDialingCode = _SelectedDialingCode = e.SelectedCountryCode;
            PhoneCountryDialingCodeText = e.SelectedCountryCode.Name;
        }

        async Task SelectCountryCodeAsync()
        {
            await GetCountryCodesAsync();
            if (data == null) return;
            var page = new CountryCodeSelectionPage(data, PhoneCountryDialingCodeText);
            page.CountryCodeSelected += OnCountryCodeSelected;
            await Application.Current.MainPage.Navigation.PushAsync(page);
        }

        // Checks the number against its country's length, then saves it (a new one without an id).
        async Task SavePhoneAsync()
        {
            await GetCountryCodesAsync();
            _SelectedDialingCode ??= data?.Get("US");
            string digits = new string((PhoneNumberText ?? "").Where(char.IsDigit).ToArray());
            string error = PhoneValidationHelper.Validate(digits, _SelectedDialingCode);
            if (error == null)
            {
                var phone = new PhoneNumber
                {
                    Id = _CustomerPhoneNumber?.Id, Number = digits, Tag = PhoneNickNameText, IsPrimary = _CustomerPhoneNumber?.IsPrimary,
                    Country = new CountryCallingCode { Digits = _SelectedDialingCode.Digits, Code = _SelectedDialingCode.Code, Name = _SelectedDialingCode.Name },
                    LineType = LandLineIsChecked ? PhoneLineType.Landline : MobileIsChecked ? PhoneLineType.Mobile : PhoneLineType.Unknown,
                    UsageType = PersonalIsChecked ? ContactUsageType.Personal : BusinessIsChecked ? ContactUsageType.Business : ContactUsageType.Unknown,
                };
                var response = await (client ??= new ContactInfoClient()).SavePhone(phone);
                if (response?.Success == true) { IsModified = true; await NavigationService.GoBackAsync(new NavigationParameters { { "refresh", true } }); return; }
                error = response?.Message ?? "Your phone number could not be saved.";
            }
            PhoneErrorText = error;
            IsPhoneInValid = true;
        }

        async Task DeletePhoneAsync()
        {
            if (_CustomerPhoneNumber == null) return;
            var response = await (client ??= new ContactInfoClient()).DeletePhone(_CustomerPhoneNumber.Id);
            if (response?.Success == true) { await NavigationService.GoBackAsync(new NavigationParameters { { "refresh", true } }); return; }
            PhoneErrorText = response?.Message ?? "Your phone number could not be deleted.";
            IsPhoneInValid = true;
        }

        Task CancelAsync() => NavigationService.GoBackAsync();
    }

    public partial class VerifySMSPageViewModel
    {
        public string Code => "Verification Code";
        public bool IsCodeRequired => true;
        public ICommand CodeEditCommand => new Command<string>(text => { VerificationCodeText = text; IsSMSInValid = false; });

        // Has the server text a code to the phone; a phone that cannot take SMS goes back with the server's answer.
        async Task InformAboutCode(VerificationScope scope)
        {
            Title = scope == VerificationScope.ReVerify ? "Verify Phone Again" : "Verify Phone";
            var response = await client.SendSMSCode(enumberText);
            if (response?.Success != true)
            {
                await MessageResource.ShowMessage(response?.Message ?? "We could not send a code to this phone.", "Verify Phone");
                await NavigationService.GoBackAsync();
                return;
            }
            _lastVerifyFor = enumberText;
            _lastVerifyToast = DateTime.Now;
        }

        Task RequestNewCode(string number) => InformAboutCode(VerificationScope.ReVerify);

        // The code the phone received turns SMS on; a wrong one is refused.
        async Task ValidateCode()
        {
            if (string.IsNullOrWhiteSpace(eVerificationCodeText)) { SMSErrorText = "Enter the verification code."; IsSMSInValid = true; return; }
            var response = await client.VerifySMSCode(enumberText, eVerificationCodeText.Trim());
            if (response?.Success == true) { await NavigationService.GoBackAsync(new NavigationParameters { { "refresh", true } }); return; }
            SMSErrorText = response?.Message ?? "The code could not be checked.";
            IsSMSInValid = true;
        }
    }
}

namespace RalreLia.Authentication.ContactInformation.Views
{
    public partial class AddEditPhonePage
    {
        protected override void OnAppearing()
        {
            base.OnAppearing();
            Title = (BindingContext as ViewModels.AddEditPhonePageViewModel)?.Title;
            // A tap on a radio button checks it (the host taps by x:Name).
            foreach (var radio in new[] { MobileRadio, LandlineRadio, PersonalRadio, BusinessRadio })
                if (radio.GestureRecognizers.Count == 0) radio.GestureRecognizers.Add(new TapGestureRecognizer { Command = new Command(() => radio.IsChecked = true) });
        }
    }

    public partial class VerifySMSPage
    {
        protected override void OnAppearing()
        {
            base.OnAppearing();
            Title = (BindingContext as ViewModels.VerifySMSPageViewModel)?.Title ?? "Verify Phone";
        }
    }
}

namespace RalreLia
{
    public static class SytadorFont
    {
        public const double SmallFontSize = 14;
    }
}

namespace RalreLia.Globalization
{
    public static class Colors
    {
        public static readonly Color White = Color.White;
        public static readonly Color WhitesmokeColor = Color.FromHex("#F5F5F5");
        public static readonly Color DarkBlackColor = Color.FromHex("#222222");
    }
}

namespace RalreLia.Authentication.ContactInformation
{
    public partial class ContactInforErrorPage
    {
        new string Content => BodyText;
    }
}
