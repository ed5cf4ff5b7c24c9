// What the send-money (P2P) files call and nobody declares.
namespace Core.Banking.Accounts
{
    public class Account
    {
        public Account(string number, string description, string lastFour, string title, decimal balance, string type, object authorization)
        { Number = number; Description = description; LastFour = lastFour; Title = title; Balance = balance; Type = type; Authorization = authorization; }
        public string Number { get; } public string Description { get; } public string LastFour { get; } public string Title { get; }
        public decimal Balance { get; } public string Type { get; } public object Authorization { get; }
    }
}
namespace Enterprise.Security.Activities
{
    // An activity issued to the client (a challenge) and answered in the next request.
    public class ExchangeActivity
    {
        public int Id { get; set; }
        public static implicit operator ExchangeActivity(Enterprise.Security.Authentication.Challenges.CredentialsChallenge c) => new ExchangeActivity { Id = c.Id };
    }
}

namespace Core.Consumer.P2P { public interface IP2PActionAnomaly { } }
namespace Core.Consumer.P2P.Recipients { public interface IP2PContact { } }
namespace RalreLia.Models { public class Contacts { } }
namespace RalreLia.Helpers
{
    public partial class PhoneValidationHelper
    {
        public bool IsValidOnline(string phone) => System.Text.RegularExpressions.Regex.IsMatch(phone ?? "", @"^\d{10}$");
    }
    public static class EMailValidationHelperExtensions
    {
        public static bool IsValidOnline(this EMailValidationHelper helper, string email) => helper.Validate(email) == EMailValidationHelper.EMailValidation.Ok;
    }
}
namespace RalreLia.SendMoney.ViewModels
{
    public class SendMoneySendRequest
    {
        public RalreLia.SYMEREXResponse SYMEREXResponse { get; set; }
        public bool IsMethodPhone { get; set; }
        public RalreLia.SendMoney.Models.SendMoneyScheduledPaymentData ScheduledPaymentData { get; set; }
        public bool IsHidingCancelButton { get; set; }
        public string ContactName { get; set; }
        public string ContactPhone { get; set; }
        public string Email { get; set; }
        public RalreLia.SendMoney.Models.P2PBankAccount AccountData { get; set; }
        public string AmountToSend { get; set; }
        public System.DateTime DeliverByDate { get; set; }
        public System.DateTime SendOnDate { get; set; }
        public string Message { get; set; }
        public bool NeedsCVV { get; set; }
        public object CVVData { get; set; }
        public Core.Consumer.P2P.Recipients.IRecipient RecipientData { get; set; }
    }
}

namespace RalreLia
{
    public static class SendMoneyAppResources
    {
        extension(AppResources)
        {
            public static string Ok => AppResources.OK;
            public static string Error => "Error";
            public static string AlertTitle => "Alert";
            public static string ServerErrorMessage => "The server could not complete the request. Please try again later.";
            public static string UserAgreementSubmitted => "Send Money terms accepted.";
        }
    }

    public partial class App
    {
        internal Prism.Navigation.INavigationService AppNavigation => NavigationService;
        public static void ShowError(System.Exception ex) => Xamarin.Forms.Application.Current?.MainPage?.DisplayAlert("Error", ex.Message, "OK");
    }
}

namespace RalreLia.ViewModels
{
    public partial class ViewModelBase
    {
        // The navigation service of the app (it navigates from the page shown on top).
        public static Prism.Navigation.INavigationService navigationService => RalreLia.App.Instance?.AppNavigation;
        protected Prism.Navigation.INavigationService _NavigationService => NavigationService;
        public string ErrorMessage { get; set; }
    }

    public static class MasterDetailPageViewModel
    {
        public static Xamarin.Forms.Page DetailPage => Xamarin.Forms.Application.Current?.VisiblePage;
        public static Xamarin.Forms.Page _socialSecurityNumberPage => DetailPage;
    }
}

namespace RalreLia.Detail
{
    public class DetailPageBase : Xamarin.Forms.ContentPage { }
}

namespace RalreLia.Navigation
{
    public static class PageName
    {
        public const string PopupNavigationPage = "NavigationPage", SendMoneyTermsErrorPage = "SendMoneyTermsErrorPage", SendMoneyAccountSelectorPage = "SendMoneyAccountSelectorPage";
    }
}

namespace Core.Consumer.P2P.Payments
{
    [global::Enterprise.Serialization.DataRoot("anomaly")] public class P2PTermsNotAcceptedAnomaly : Core.Anomalies.Anomaly { }
    [global::Enterprise.Serialization.DataRoot("anomaly")] public class P2PTermsAcceptedExceptionAnomaly : Core.Anomalies.Anomaly { }
}

namespace RalreLia.SendMoney
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Net.Http;
    using System.Runtime.CompilerServices;
    using System.Threading.Tasks;
    using Core.Anomalies;
    using Core.Consumer.P2P.Payments;
    using Enterprise.Security.Activities;
    using Enterprise.Security.Authentication;
    using Enterprise.ServiceModel;

    public delegate void ApiCallback<TResponse>(object message, TResponse response) where TResponse : IAck, new();
    public delegate void ApiCallback(object message, object response);

    public enum CoreStatusCode { Ok, ReplayError, ServerError }
    public class ApiJsonResponse { public CoreStatusCode ResponseCode { get; set; } }

    // The message form of this client: the request and the destination are set up by callbacks, then it is executed.
    public class Api<TResponse> where TResponse : IAck, new()
    {
        public Action<AuthenticationRequest> SetRequest { get; set; }
        public Action<Api<TResponse>> SetDestination { get; set; }
        public ApiCallback<TResponse> ProcessResponse { get; set; }
        public bool ShowLoading { get; set; }
        public string Resource { get; set; }
        public string Action { get; set; }
        public ApiJsonResponse JsonResponse { get; private set; }

        public async Task Execute()
        {
            SetRequest?.Invoke(null);
            SetDestination?.Invoke(this);
            var message = RalreLia.Services.Api<TResponse>.Create(Xamarin.Forms.Application.Current?.VisiblePage, HttpMethod.Post, Resource + Action);
            var request = RalreLia.Security.Identification.AuthenticationUtility.Current;
            message.Add("authentication", request);
            foreach (var kv in request.Arguments()) message.Add(kv.Key, kv.Value);
            message.ShowLoading = ShowLoading;
            TResponse response = default;
            message.OnSuccess = (m, r) => response = r;
            message.OnGeneralFailure = (m, r) => response = r;
            await message.Send();
            response ??= message.Response;
            JsonResponse = new ApiJsonResponse { ResponseCode = response == null || (int)response.HttpStatusCode >= 500 ? CoreStatusCode.ServerError : CoreStatusCode.Ok };
            response ??= new TResponse();
            ProcessResponse?.Invoke(this, response);
        }
    }

    // The client's message in progress: its request keeps the answers given so far when it is built again.
    public class SendMoneyMessage
    {
        AuthenticationRequest request;
        public string Resource { get; set; } = "rest/p2p/";
        public string Action { get; set; } = "terms";
        public AuthenticationRequest Request
        {
            get => request ??= new AuthenticationRequest();
            set
            {
                if (request != null && value != null && !ReferenceEquals(request, value))
                    foreach (var kv in request.Arguments()) value.Arguments()[kv.Key] = kv.Value;
                request = value;
                RalreLia.Security.Identification.AuthenticationUtility.Current = value;
            }
        }
    }

    // The answers a request carries: they go as named arguments beside it (agreement, answer, jwt).
    public static class AuthenticationRequestAnswers
    {
        static readonly ConditionalWeakTable<AuthenticationRequest, Dictionary<string, object>> arguments = new ConditionalWeakTable<AuthenticationRequest, Dictionary<string, object>>();
        static readonly ConditionalWeakTable<AuthenticationRequest, List<ExchangeActivity>> issued = new ConditionalWeakTable<AuthenticationRequest, List<ExchangeActivity>>();

        public static Dictionary<string, object> Arguments(this AuthenticationRequest request) => arguments.GetValue(request, r => new Dictionary<string, object>());

        extension(AuthenticationRequest request)
        {
            // The activities (challenges) this request answers.
            public List<ExchangeActivity> Issued
            {
                get => issued.TryGetValue(request, out var list) ? list : null;
                set => issued.AddOrUpdate(request, value);
            }
        }

        public static void Validated(this AuthenticationRequest request, bool userAgreement) => request.Arguments()["agreement"] = new UserAgreement(0, userAgreement);
        public static void Validated(this AuthenticationRequest request, string answer) => request.Arguments()["answer"] = new Enterprise.Security.Authentication.Challenges.Response { Visit = request.Issued?.FirstOrDefault()?.Id ?? 0, Value = answer };
        public static void Validated(this AuthenticationRequest request, string principal, List<string> tokens) { request.Principal = principal; request.Arguments()["jwt"] = string.Join(",", tokens); }
    }

    public static class AuthenticationResponseIssues
    {
        extension(AuthenticationResponse response)
        {
            // The anomalies the answer issues: the terms outcome, or the refusal.
            public List<object> Issued => response.Success ? new List<object> { new P2PTermsAcceptedAnomaly() }
                : response.UserResult == AuthenticationResult.AccessDelegationDenied ? new List<object> { new P2PTermsNotAcceptedAnomaly { Message = response.Message } }
                : new List<object>();
            public string EventError => response.Success ? null : response.Message;
        }

        extension(Anomaly anomaly)
        {
            public AnomalyText AnomalyMessage => new AnomalyText(anomaly.Message);
        }
    }

    partial class SendMoneyClient
    {
        readonly SendMoneyMessage Message = new SendMoneyMessage();
        readonly RalreLia.Utilities.IOHandlingUtility<AuthenticationResponse> IOHandlingUtility;
        readonly RalreLia.Security.SecureStorage.ProtectedStorage ProtectedStorage = new RalreLia.Security.SecureStorage.ProtectedStorage();
        readonly Enterprise.Security.DeviceProfile Device = new Enterprise.Security.DeviceProfile();

        void ProcessResponse(object message, AuthenticationResponse response) => IOHandlingUtility.Process((Api<AuthenticationResponse>)message, response);

        // A biometric (JWT) answer: the session goes on as the answer says.
        void ProcessJwt(object message, AuthenticationResponse response) => RalreLia.App.Account = response.Success ? response : RalreLia.App.Account;
    }
}

namespace RalreLia.Security.SecureStorage
{
    public class ProtectedStorage { public string Get(string key) => Xamarin.Essentials.Preferences.Get(key, null); }
}

namespace RalreLia.Security.Identification
{
    public static class AuthenticationUtility
    {
        // The request the client's message carries now.
        public static Enterprise.Security.Authentication.AuthenticationRequest Current { get; set; }

        public static Enterprise.Security.Authentication.AuthenticationRequest Create(RalreLia.Security.SecureStorage.ProtectedStorage storage, Enterprise.Security.DeviceProfile device, Enterprise.Security.Authentication.AuthenticationRequest credentials)
            => credentials ?? new Enterprise.Security.Authentication.AuthenticationRequest { Channel = "mobile", Device = device };
    }
}

namespace RalreLia.Utilities
{
    using System;
    using Enterprise.ServiceModel;

    public class IOHandlingUtility<T> where T : IAck, new()
    {
        Action<RalreLia.SendMoney.Api<T>, T> showError;

        public static IOHandlingUtility<T> GetUtility(Xamarin.Forms.Page caller, bool merchantTransaction, Action<RalreLia.SendMoney.Api<T>, T> showError)
            => new IOHandlingUtility<T> { showError = showError };

        // A refused answer is shown to the user.
        public void Process(RalreLia.SendMoney.Api<T> message, T response) { if (!(response is Ack { Success: true })) showError?.Invoke(message, response); }
    }

    public static class ErrorPage
    {
        public static Xamarin.Forms.Page ReplayError() => new Xamarin.Forms.ContentPage { Title = "Error", Content = new Xamarin.Forms.Label { Text = "Your session has ended. Please sign in again." } };
    }

    // A two-button alert; the handler gets true for the first button.
    public class WFAlert
    {
        readonly string title, message, accept, cancel; readonly Action<bool> handler;
        public WFAlert(string title, string message, string accept, string cancel, Action<bool> handler) { this.title = title; this.message = message; this.accept = accept; this.cancel = cancel; this.handler = handler; }
        public async void Show() => handler?.Invoke(await Xamarin.Forms.Application.Current.MainPage.DisplayAlert(title, message, accept, cancel));
    }
}

namespace RalreLia.SendMoney.Messages
{
    public static class Constants { public static class Message { public const string Anomaly = "SendMoneyAnomaly"; } }
}

namespace RalreLia.SendMoney.Views
{
    // The pop-up shown when the Send Money terms were not accepted.
    public class SendMoneyTermsErrorView : Xamarin.Forms.ContentPage
    {
        public SendMoneyTermsErrorView()
        {
            Title = "Send Money";
            var close = new Xamarin.Forms.Button { Text = "Close" };
            close.Clicked += (s, e) => Navigation.PopModalAsync();
            Content = new Xamarin.Forms.StackLayout { Children = { new Xamarin.Forms.Label { Text = "You need to accept the Send Money terms to use Send Money." }, close } };
        }
    }
}

namespace RalreLia.Helpers
{
    public static class UserDialogs { public static Acr.UserDialogs.IUserDialogs Instance => Acr.UserDialogs.UserDialogs.Instance; }
}

namespace RalreLia
{
    public static partial class Constants
    {
        public static class NavParamKey { public const string HomePageTab = "HomePageTab", HomePageTab_Online = "Online", NotificationId = "NotificationId", CalendarResponse = "CalendarResponse"; }
    }
}

namespace RalreLia.Consumer
{
    public class MemberNotificationRequest { public string NotificationId { get; set; } }
    public static class NotificationsClient { public static System.Threading.Tasks.Task RevokeMemberNotification(MemberNotificationRequest request) => System.Threading.Tasks.Task.CompletedTask; }
}

namespace RalreLia.Settings.Forms.Models
{
    public static class Setting { public const string APP_SETTINGS_SEND_MONEY = "SendMoney"; }

    // The app's settings of one type, read from AppSettings.json's section of that name.
    public static class AppSettingsClient
    {
        public static System.Threading.Tasks.Task GetSettingsForTypeAt(string type, System.Action<System.Collections.Generic.IDictionary<string, string>> then)
        {
            then(new System.Collections.Generic.Dictionary<string, string>());
            return System.Threading.Tasks.Task.CompletedTask;
        }
    }

    public static class SettingsItem
    {
        public static object ParseSettings(System.Type type, System.Collections.Generic.IDictionary<string, string> settings)
        {
            var item = System.Activator.CreateInstance(type);
            foreach (var kv in settings) type.GetProperty(kv.Key)?.SetValue(item, kv.Value);
            return item;
        }
    }
}

namespace RalreLia.SendMoney.Models
{
    using System.Collections.Generic;
    using System.Linq;
    using Core.Consumer.P2P.Payments;
    using Core.Consumer.P2P.Recipients;

    public class SendMoneyOverviewSettings { public string SendMoneyOverviewSmsFooterText { get; set; } = "Payments to contacts are sent from your checking account."; }

    public partial class P2PContactResponse
    {
        public bool Success { get; set; }
        public string Message { get; set; }
        public int RequestStatus { get; set; }
        public IReadOnlyList<IRecipient> Contacts { get; set; }
        public List<IP2PPayment> RecentRecipients { get; set; }
    }

    // The overview's data as the calendar answer carries it: the contacts and the recent payments.
    public class P2POverviewCalendar : P2PCalendar
    {
        public int RequestStatus { get; set; }
        public IReadOnlyList<IRecipient> Contacts { get; set; } = new List<IRecipient>();
        public List<IP2PPayment> RecentRecipients { get; set; } = new List<IP2PPayment>();
    }

    public partial class PaymentHistory
    {
        public PaymentHistory(IP2PPayment payment, int order)
        {
            Payment = payment;
            ContactName = payment.Recipient?.DisplayAs;
            Amount = payment.Amount.ToString("C", System.Globalization.CultureInfo.GetCultureInfo("en-US"));
            Status = payment.Status.ToString();
            var on = payment.SendOn ?? payment.Created;
            SendOnMonth = on.ToString("MMM").ToUpperInvariant();
            SendOnDate = on.Day.ToString();
            DeliverOn = payment.DeliverOn?.ToString("MM/dd/yyyy");
            BoxVisible = order > 0;
        }
    }

    public partial class SendMoneyContacts
    {
        public string Id { get; set; }
        public RalreLia.SendMoney.RecipientCategory RecipientCategory { get; set; }
        public object Phone { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string UserFirstName => FirstName;
        public string UserLastName => LastName;
        public string UserEmail => contactEmail;
        public string UserPhone => contactPhone;
        public List<string> AvailableChannels { get; set; } = new List<string>();
        public string DisplayName { get => contactName; set => contactName = value; }
        public int Index { get; set; }
    }
}

namespace RalreLia.SendMoney
{
    using System.Collections.Generic;
    using System.Linq;
    using Core.Consumer.P2P.Payments;
    using Core.Consumer.P2P.Recipients;
    using RalreLia.SendMoney.Models;

    public enum RecipientCategory { Personal, WellsFargo, StFargo }
    public enum EnterpriseResultCode { Success = 0, Failure = 1 }
    public enum SendMoneyDetailType { P2PPayment }
    public static class ListViewConstants { public const double P2POverviewContactItemSize = 60; }
    public static class OrderedListViewConstants { public const int P2POverview = 1; }
    public static class SendMoneySettings { public static bool EnableSendMoney => true; }
    public class P2PRecentRecipient { public string Id { get; set; } }

    public static class RecipientExtensions
    {
        extension(IRecipient recipient)
        {
            public RecipientCategory Category => RecipientCategory.Personal;
            public string Email => recipient.EmailAddress;
            public string FirstName => recipient.GivenName;
            public string LastName => recipient.Surname;
        }

        extension(P2PPayment)
        {
            public static string NavigationParameterKey => "Payment";
        }

        extension(IP2PCalendar calendar)
        {
            public int RequestStatus => (calendar as P2POverviewCalendar)?.RequestStatus ?? (int)EnterpriseResultCode.Failure;
            public IReadOnlyList<IRecipient> Contacts => (calendar as P2POverviewCalendar)?.Contacts;
            public List<IP2PPayment> RecentRecipients => (calendar as P2POverviewCalendar)?.RecentRecipients;
        }

        // A contact as the app's lists show it.
        public static SendMoneyContacts MapToClient(IRecipient recipient)
        {
            var contact = new SendMoneyContacts
            {
                Id = recipient.Id,
                ContactName = recipient.DisplayAs ?? (recipient.GivenName + " " + recipient.Surname).Trim(),
                FirstName = recipient.GivenName,
                LastName = recipient.Surname,
                ContactEmail = recipient.EmailAddress,
                ContactPhone = recipient.Phone?.Number,
                Phone = recipient.Phone,
                IsMethodPhone = recipient.Phone != null,
            };
            if (recipient.EmailAddress != null) contact.AvailableChannels.Add("email");
            if (recipient.Phone != null) contact.AvailableChannels.Add("phone");
            return contact;
        }
    }
}

namespace RalreLia.SendMoney.ViewModels
{
    // Page names the send-money view models navigate to (each registered in App under its name).
    static class SendMoneyFaq { }
    static class OverallFaq { }
    static class SendMoneyHistory { }
    static class ContactsPage { }
    static class AddContact { }
    static class SendMoneyOverview { }
    static class HomePage { }
    static class SendMoneyVerifications { }
    static class SendMoneyDetail { }

    public static class SendMoneyDetailViewModel { public const string SendMoneyType = "SendMoneyType"; }

    public static class BaseContactsViewModel
    {
        public static class NavParamterConstants { public const string GoTo = "GoTo", SelectContactVm = "SelectContact", Intent = "Intent", Unspecified = "Unspecified", EditContact = "EditContact"; }
    }

    public static class AddContactParameterKeys
    {
        public const string Type = "Type", Unspecified = "Unspecified", FirstName = "FirstName", LastName = "LastName", EmailAddress = "EmailAddress", PhoneNumer = "PhoneNumber",
            ContactEmailAddress = "ContactEmailAddress", ViewRecipentPage = "ViewRecipientPage", SendMoneyContact = "SendMoneyContact", SendMoneyContactId = "SendMoneyContactId",
            UserPhoneNumber = "UserPhoneNumber", Recipient = "Recipient";
    }

    public partial class SendMoneyOverviewViewModel
    {
        System.Threading.Tasks.Task LoadAppSettings() => System.Threading.Tasks.Task.CompletedTask;
    }
}

namespace RalreLia.SendMoney
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;
    using Core.Consumer.P2P.Payments;
    using Core.Consumer.P2P.Recipients;
    using Enterprise.ServiceModel;
    using RalreLia.SendMoney.Models;

    partial class SendMoneyClient
    {
        // The P2P operations of the bank API (client and bank server agree on these URIs).
        internal const string Route = "rest/p2p/";

        // Posts the request to the operation; a refusal is shown to the user and returned.
        async Task<T> Call<T>(string action, object request) where T : global::Enterprise.ServiceModel.Ack, new()
        {
            var message = await SendAsync<T>(request, Route + action, m => m.OnGeneralFailure = null, null, null, null, null, null);
            var response = message.Response ?? new T { Message = RalreLia.AppResources.ServerErrorMessage };
            if (!response.Success && !string.IsNullOrEmpty(response.Message)) ShowError(response.Message);
            return response;
        }

        public async Task<P2PContactResponse> GetNewP2PContactsAsync()
        {
            var contacts = await Call<Ack<RecipientPage>>("recipients", null);
            if (!contacts.Success) return new P2PContactResponse { RequestStatus = (int)EnterpriseResultCode.Failure, Success = false, Message = contacts.Message };
            var recent = await GetPayments(new P2PPaymentSearchCriteria { Offset = 0, Max = 5 });
            return new P2PContactResponse
            {
                RequestStatus = (int)EnterpriseResultCode.Success, Success = true,
                Contacts = ((IRecipientPage)contacts.Data)?.Recipients?.ToList() ?? new List<IRecipient>(),
                RecentRecipients = (recent as P2PPaymentsFound)?.Payments.ToList() ?? new List<IP2PPayment>(),
            };
        }

        // The overview's data in the form the overview reads on arrival.
        public async Task<P2POverviewCalendar> GetOverviewCalendarAsync()
        {
            var response = await GetNewP2PContactsAsync();
            return new P2POverviewCalendar { RequestStatus = response.RequestStatus, Contacts = response.Contacts ?? new List<IRecipient>(), RecentRecipients = response.RecentRecipients ?? new List<IP2PPayment>() };
        }

    }
}

namespace RalreLia.AccountServices
{
    using System.Threading.Tasks;
    using Enterprise.ServiceModel;

    public class UserProfile
    {
        public bool HasAddress { get; set; }
        public string Phone { get; set; }
    }

    partial class UserProfileClient
    {
        static UserProfile profile;
        public UserProfileClient(RalreLia.ViewModels.ViewModelBase owner) : this((Xamarin.Forms.Page)null) { }
        public UserProfile UserProfile => profile;

        // The customer's profile: a Send Money sender needs an address on file.
        public async Task<Ack<string>> IsUserAddressValidAsync()
        {
            var message = await SendAsync<Ack<string>>(null, RalreLia.SendMoney.SendMoneyClient.Route + "profile", m => m.OnGeneralFailure = null, null, null, null, null, null);
            var response = message.Response ?? new Ack<string>();
            profile = new UserProfile { HasAddress = response.Success, Phone = response.Data };
            return response;
        }
    }
}

namespace RalreLia.SendMoney.ViewModels
{
    using Core.Consumer.P2P.Payments;
    using Prism.Navigation;

    public partial class SendMoneyAcceptTermsPopupPageViewModel
    {
        // Terms accepted: the overview opens in place of the terms.
        async void UserAgreementSubmittedSucceeded(object message, P2PTermsAcceptedAnomaly accepted)
        {
            await userClient.IsUserAddressValidAsync();
            var calendar = await client.GetOverviewCalendarAsync();
            await NavigationService.NavigateAsync("../" + nameof(RalreLia.SendMoney.Views.SendMoneyOverviewPage), new NavigationParameters { { RalreLia.Constants.NavParamKey.CalendarResponse, calendar } });
        }

        void UserAgreementSubmittedFailed(object message, object response) => RalreLia.Services.ErrorLogger.Instance().LogError("Send Money terms not accepted", response);
    }
}

namespace RalreLia.Services
{
    public class ErrorLogger
    {
        public static ErrorLogger Instance() => new ErrorLogger();
        public void LogError(string text, object detail) => System.Diagnostics.Trace.WriteLine("P2P: " + text);
        public static void OnError(object sender, Xamarin.Forms.Page errorPage) { if (errorPage != null) Xamarin.Forms.Application.Current?.MainPage?.Navigation.PushModalAsync(errorPage); }
    }

}

namespace RalreLia.Resources.Common
{
    public static class PAYAM { public const string ContactPending = "pending", ContactEmail = "email", ContactPhone = "phone"; }
}

namespace RalreLia.Util.Extensions
{
    using System.Linq;
    public static class StringFormatExtensions
    {
        // "Ana Lopez" gives "AL".
        public static string GetAcronym(this string name) => string.Concat((name ?? "").Split(' ', System.StringSplitOptions.RemoveEmptyEntries).Select(w => char.ToUpperInvariant(w[0])));
        // Ten digits as (305) 555-0110.
        public static string GetFormattedPhone(this string phone)
        {
            var digits = new string((phone ?? "").Where(char.IsDigit).ToArray());
            return digits.Length == 10 ? $"({digits.Substring(0, 3)}) {digits.Substring(3, 3)}-{digits.Substring(6)}" : phone;
        }
    }
}

namespace Core.Consumer.P2P.Recipients
{
    using System.Collections.Generic;

    public class ContactChannel { public string Name { get; set; } }
    public class ContactItem { public ContactChannel Channel { get; set; } public string Item { get; set; } }

    public static class RecipientContactItems
    {
        extension(Recipient recipient)
        {
            // The ways the recipient is reached: e-mail, phone.
            public List<ContactItem> ContactItems
            {
                get
                {
                    var items = new List<ContactItem>();
                    if (!string.IsNullOrEmpty(recipient.EmailAddress)) items.Add(new ContactItem { Channel = new ContactChannel { Name = "Email" }, Item = recipient.EmailAddress });
                    if (recipient.Phone != null) items.Add(new ContactItem { Channel = new ContactChannel { Name = "Phone" }, Item = recipient.Phone.Number });
                    return items;
                }
            }
        }
    }
}

namespace Core.Consumer.Accounts
{
    public class P2PAmount { public decimal Amount { get; set; } }
    public class P2PMoney { public P2PAmount Amount { get; set; } }
    public class P2PAvailableBalance { public P2PMoney Money { get; set; } }

    public static class AccountBalanceExtensions
    {
        extension(AccountBalance balance)
        {
            // The balance available to send: the current balance less what is reserved.
            public P2PAvailableBalance AvailableBalance => new P2PAvailableBalance { Money = new P2PMoney { Amount = new P2PAmount { Amount = (balance.Current ?? 0) - (balance.Reserved ?? 0) } } };
        }
    }

    public static class DecimalCurrencyExtensions
    {
        public static string FormatCurrency(this decimal value) => value.ToString("C2", System.Globalization.CultureInfo.GetCultureInfo("en-US"));
    }
}

namespace RalreLia.SendMoney.Models
{
    using System;
    using RalreLia.SendMoney.ViewModels;

    public class SendMoneyReceiver { public string FirstName { get; set; } public string LastName { get; set; } }

    // The payment being set up, from amount to review; the recipient and account ids ride with it to the server.
    public partial class SendMoneyData
    {
        public SendMoneyData() { }
        public SendMoneyData(bool isNew) { }
        // A payment saved as text (the stored send-money user).
        public SendMoneyData(string saved) => Newtonsoft.Json.JsonConvert.PopulateObject(saved, this);

        public string RecipientId { get; set; }
        public string AccountId { get; set; }
        public string RecipientName { get; set; }
        public string RecipientPhone { get; set; }
        public string RecipientEmail { get; set; }
        public eNotificationMethod RecipientType { get; set; }
        public string AccountDisplayText { get; set; }
        public double AmountMinLimit { get; set; }
        public double AmountMaxLimit { get; set; }
        public string AmountToSend { get; set; }
        public string SendDate { get; set; }
        public string NoteToRecipient { get; set; }

        public string PurposeOfPayment => NoteToRecipient;
        public string AdditionalIdentification => null;
        public SendMoneyReceiver Receiver
        {
            get
            {
                var parts = (RecipientName ?? "").Split(' ', 2);
                return new SendMoneyReceiver { FirstName = parts[0], LastName = parts.Length > 1 ? parts[1] : "" };
            }
        }
        public string ReceiverPhone => RecipientPhone;
        public string ReceiverEmail => RecipientEmail;
        public string OriginatorAccountNumber => AccountDisplayText;
        public override string ToString() => Newtonsoft.Json.JsonConvert.SerializeObject(this);
    }

    public partial class SendMoneyScheduledPaymentData
    {
        public SendMoneyScheduledPaymentData() { }
        public SendMoneyScheduledPaymentData(SendMoneyData data)
        {
            Data = data;
            Name = data.RecipientName; PhoneNumber = data.RecipientPhone; EmailAddress = data.RecipientEmail;
            SendDate = DateTime.TryParse(data.SendDate, out var on) ? on : (DateTime?)null;
            ExpectedDeliveryDate = SendDate ?? DateTime.Today;
        }

        public SendMoneyData Data { get; }
        public string RecipientId { get; set; }
        public string Name { get; set; }
        public string PhoneNumber { get; set; }
        public string EmailAddress { get; set; }
        public DateTime? SendDate { get; set; }
        public DateTime ExpectedDeliveryDate { get; set; }
    }
}

namespace RalreLia.SendMoney.ViewModels
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;
    using Core.Consumer.Accounts;
    using Core.Consumer.P2P.Payments;
    using Prism.Navigation;
    using RalreLia.SendMoney.Models;
    using Xamarin.Forms;

    public enum eNotificationMethod { PHONE, EMAIL }
    public enum ConsumerAccountType : long { CHECKING = 1, SAVINGS = 2 }
    public enum ConsumerType { ALL }
    // The outcomes the send-money screens switch on.
    public enum FinancialAccountAnomaly { None, AuthenticationRequired, NetworkServiceError }
    public enum P2PCalendarAnomaly { None, AuthenticationRequired, NetworkServiceError }
    public enum SendMoneyScheduleAnomaly { None, AuthenticationRequired, NetworkServiceError }
    public enum FragmentPresentationStyle { Cover }

    // Page names of the send flow (each registered in App).
    public static class ViewNames
    {
        public const string DeliveryDatePickerView = "SendMoneySendOnDateSelectionPage", SendMoneyDashboardView = "SendMoneyOverviewPage", SendMoneyHomeView = "SendMoneyOverviewPage",
            SendMoneyReviewPaymentView = "SendMoney", SendMoneyConfirmView = "SendMoneyReviewPage";
    }

    public static class GlobalState { public static bool IsSendMoneySession, IsFromNotification, clearScheduleData; }

    public class ServiceAnomaly { public string Message { get; set; } public string GetMessage() => Message; }

    public static class ServiceInvoker
    {
        // Runs the call; a failure becomes the anomaly returned beside the answer.
        public static async Task<(T, ServiceAnomaly)> InvokeServiceAsync<T>(Func<Task<T>> call) where T : IServiceResult
        {
            var result = await call();
            return (result, new ServiceAnomaly { Message = result.Message });
        }
    }

    public interface IServiceResult { string Message { get; } }

    public class AccountsResult : IServiceResult
    {
        public FinancialAccountAnomaly Anomaly { get; set; }
        public List<IFinancialAccount> Accounts { get; set; } = new List<IFinancialAccount>();
        public string Message { get; set; }
    }

    public class CalendarDayRange { public DateTime EffectiveDate { get; set; } public DateTime EndDate { get; set; } }
    public class CalendarResult : IServiceResult
    {
        public P2PCalendarAnomaly Anomaly { get; set; }
        public CalendarDayRange CalendarDayRange { get; set; }
        public string Message { get; set; }
    }

    public class ScheduleResult : IServiceResult
    {
        public SendMoneyScheduleAnomaly Anomaly { get; set; }
        public string Message { get; set; }
    }

    public static class ServiceResultExtensions
    {
        public static string GetAnomalyMessage(this IServiceResult result) => result?.Message ?? "The request could not be completed.";
        public static string AsMonthDayYearString(this DateTime date) => date.ToString("MM/dd/yyyy");
        extension(IFinancialAccount account) { public bool IsP2PEligible => account != null; }
        public static Color WithAlpha(this Color color, double alpha) => new Color(color.R, color.G, color.B, alpha);
    }

    public interface IFragmentViewModel { Task PresentAsync(RalreLia.ViewModels.ViewModelBase owner); }

    // The from-account choice: an action sheet of the eligible accounts; the choice goes to the screen that asked.
    public class FromAccountSelectionFragment : IFragmentViewModel
    {
        readonly IEnumerable<IFinancialAccount> accounts;
        public FromAccountSelectionFragment(IEnumerable<IFinancialAccount> accounts) { this.accounts = accounts; }

        public async Task PresentAsync(RalreLia.ViewModels.ViewModelBase owner)
        {
            var list = accounts.ToList();
            string choice = await Application.Current.MainPage.DisplayActionSheet("Send from", "Cancel", null, list.Select(Text).ToArray());
            var account = list.FirstOrDefault(a => Text(a) == choice);
            if (account != null && owner is IAccountSelectionTarget target) target.AccountSelected(account);
        }

        public static string Text(IFinancialAccount a) => a.Nickname + " x" + a.AccountNumber?.Substring(Math.Max(0, a.AccountNumber.Length - 4));
    }

    public interface IAccountSelectionTarget { void AccountSelected(IFinancialAccount account); }

    public static class ApplicationService
    {
        public static class DialogService { public static Task PresentAsync(RalreLia.ViewModels.ViewModelBase owner, IFragmentViewModel fragment, FragmentPresentationStyle style) => fragment.PresentAsync(owner); }
        public static class ErrorLogService { public static void Log(object sender, object detail) => RalreLia.Services.ErrorLogger.Instance().LogError(sender?.GetType().Name, detail); }
        public static class AlertService { public static Task AlertAsync(string message) => Application.Current.MainPage.DisplayAlert("Send Money", message, "OK"); }
        public static class StorageService
        {
            public static string GetValue(string key) => Xamarin.Essentials.Preferences.Get(key, null);
            public static void SetValue(string key, string value) => Xamarin.Essentials.Preferences.Set(key, value);
        }
        public static class StyleService
        {
            public static readonly Dictionary<string, double> StyleAlias = new Dictionary<string, double> { ["6XLargeMargin"] = 48 };
            public static Color GetColorFromAlias(string alias) => Color.FromHex("#6D6E71");
            public static string GetStringAlias(string alias) => alias == "SendMoneyScheduleLabel" ? "Send money" : alias;
        }
    }

    public static class ServiceRequest
    {
        public static NavigationParameters Parameters(params object[] pairs)
        {
            var p = new NavigationParameters();
            for (int i = 0; i + 1 < pairs.Length; i += 2) p.Add((string)pairs[i], pairs[i + 1]);
            return p;
        }
    }

    public static class SendMoneyNavigationExtensions
    {
        public static Task<INavigationResult> PresentAsync(this INavigationService service, string name) => service.NavigateAsync(name, null, true);
        // Opens the first page of the path (the others were the way there when coming from a notification).
        public static Task<INavigationResult> InitiateNavigationAction(this INavigationService service, string root, string path, INavigationParameters parameters)
            => service.NavigateAsync(path.Split('/').Last(), parameters);
        // Leaves the flow: the modal page closes, or the pages pushed since the menu.
        public static Task<INavigationResult> GoBackModalAsync(this INavigationService service)
            => Application.Current.ModalStack.Count > 0 ? service.GoBackAsync(null, true) : service.GoBackToRootAsync();
        public static Task<INavigationResult> NavigateModalAsync(this INavigationService service, string name, Action<NavigationParameters> fill)
        {
            var p = new NavigationParameters();
            fill(p);
            return service.NavigateAsync(name, p, true);
        }
        public static Page GetPage(this INavigationService service) => Application.Current.VisiblePage;
    }

    public partial class SendMoneySchedulePaymentViewModel : IAccountSelectionTarget
    {
        string AccountId { get; set; }
        string entryNote;
        public string Entry_Note { get => entryNote; set { entryNote = value; Remember(d => d.NoteToRecipient = value); } }
        bool IsToggled { get; set; }
        public Color CustomMessageBorderColor { get; set; }
        public string AmountText => _amountToSend;

        void ShowHideLoader(bool show) => IsBusy = show;
        string FormatStringForCurrency(string amount) => decimal.Parse(amount, System.Globalization.CultureInfo.InvariantCulture).FormatCurrency();

        internal void Refresh() => RaisePropertyChanged(string.Empty);

        public void AccountSelected(IFinancialAccount account)
        {
            AccountId = account.Id;
            AccountNumber = FromAccountSelectionFragment.Text(account);
            Remember(d => d.AccountDisplayText = AccountNumber);
            RaisePropertyChanged(nameof(AccountNumber));
        }

        // The note and account the user chooses go into the stored send-money user, which Review reads.
        void Remember(Action<SendMoneyData> choose)
        {
            if (savedSendMoneyData == null) return;
            choose(savedSendMoneyData);
            ApplicationService.StorageService.SetValue("SendMoneyUser", savedSendMoneyData.ToString());
        }

        // Arriving from a contact: the contact becomes the payment's recipient (and the stored send-money user); the limits come from the server.
        public override async void Initialize(INavigationParameters parameters)
        {
            base.Initialize(parameters);
            var contact = parameters.GetValue<SendMoneyContacts>(AddContactParameterKeys.SendMoneyContact);
            var recipient = parameters.GetValue<Core.Consumer.P2P.Recipients.IRecipient>(AddContactParameterKeys.Recipient);
            if (contact != null || recipient != null)
            {
                var data = contact != null
                    ? new SendMoneyData(true) { RecipientId = contact.Id, RecipientName = contact.ContactName, RecipientPhone = contact.ContactPhone, RecipientEmail = contact.ContactEmail }
                    : new SendMoneyData(true) { RecipientId = recipient.Id, RecipientName = recipient.DisplayAs, RecipientPhone = recipient.Phone?.Number, RecipientEmail = recipient.EmailAddress };
                data.RecipientType = string.IsNullOrEmpty(data.RecipientPhone) ? eNotificationMethod.EMAIL : eNotificationMethod.PHONE;
                ((NavigationParameters)parameters).Add("ContactData", new SendMoneyScheduledPaymentData(data) { RecipientId = data.RecipientId });
                ApplicationService.StorageService.SetValue("SendMoneyUser", data.ToString());
            }
            var limits = await sendMoneyClient.GetLimitsAsync(DateTime.Today);
            _amountMinLimit = 0.01;
            _amountMaxLimit = (double)(limits?.TransactionAmount ?? 0);
        }
    }
}

namespace RalreLia
{
    public partial class App
    {
        public static double ScreenWidth => 360;
        public static string IOS_PATH => "";
        public static void TemporaryLogout() => Instance?.LogoutAndRedirectToLogin();
    }
}

namespace RalreLia.AccountServices
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;
    using Core.Consumer.Accounts;
    using RalreLia.SendMoney.ViewModels;

    partial class AccountServicesClient
    {
        // The customer's accounts of the types asked for, as the Send Money screens list them.
        public async Task<AccountsResult> GetAccountsByTypeAsync(List<long> types, ConsumerType consumer, params bool[] options)
        {
            var message = await SendAsync<Enterprise.ServiceModel.Ack<List<FinancialAccountReference>>>(types.Select(t => ((ConsumerAccountType)t).ToString()).ToList(), RalreLia.SendMoney.SendMoneyClient.Route + "accounts", m => m.OnGeneralFailure = null, null, null, null, null, null);
            var response = message.Response;
            if (response == null || !response.Success) return new AccountsResult { Anomaly = RalreLia.SendMoney.ViewModels.FinancialAccountAnomaly.NetworkServiceError, Message = response?.Message };
            return new AccountsResult
            {
                Anomaly = RalreLia.SendMoney.ViewModels.FinancialAccountAnomaly.None,
                Accounts = response.Data.Select(a => (IFinancialAccount)new FinancialAccount { Id = a.Id, Nickname = a.Nickname, AccountNumber = a.AccountNumber }).ToList(),
            };
        }

        // The days a payment from the account may be sent on.
        public Task<CalendarResult> FindDateRangeAsync(string accountId, System.DateTime from)
            => Task.FromResult(new CalendarResult { Anomaly = P2PCalendarAnomaly.None, CalendarDayRange = new CalendarDayRange { EffectiveDate = System.DateTime.Today.ToUniversalTime(), EndDate = System.DateTime.Today.AddYears(1).ToUniversalTime() } });
    }
}

namespace Core.Consumer.P2P.Payments
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Runtime.CompilerServices;
    using Core.Anomalies;
    using Core.Consumer.P2P.Recipients;

    public enum PaymentDirection { Sent, Received }
    public static class PaymentStatus { public const PaymentProcessingStatus Pending = PaymentProcessingStatus.Pending, Accepted = PaymentProcessingStatus.Complete, Processing = PaymentProcessingStatus.Processing; }
    public enum PaymentMethod { SMS, Email }

    public class FormattedAmount { public string Local { get; set; } }
    public class FormattedPhone { public string National { get; set; } }
    public class PhoneInfo { public FormattedPhone Formatted { get; set; } }
    public class EmailInfo { public string Address { get; set; } }
    public class DebitInfo { public string Card { get; set; } }
    public class PaymentDestination { public DebitInfo Debit { get; set; } }
    public class MoneyAmount { public decimal Amount { get; set; } }
    public class PaymentMoney { public MoneyAmount Amount { get; set; } }
    public class Transferee { public string FirstName { get; set; } public string LastName { get; set; } public string Phone { get; set; } public string Email { get; set; } }

    // How a payment is delivered: by text (true) or e-mail.
    public class DeliveryMethodInfo
    {
        public DeliveryMethodInfo(string name) { ServiceName = name; }
        public string ServiceName { get; }
        public static explicit operator bool(DeliveryMethodInfo m) => m?.ServiceName == "SMS";
        public static bool operator ==(DeliveryMethodInfo m, PaymentMethod p) => (m?.ServiceName == "SMS") == (p == PaymentMethod.SMS);
        public static bool operator !=(DeliveryMethodInfo m, PaymentMethod p) => !(m == p);
        public override bool Equals(object o) => ReferenceEquals(this, o);
        public override int GetHashCode() => ServiceName?.GetHashCode() ?? 0;
    }

    // A payment page as the history reads it.
    public interface IP2PPayments { IList<IP2PPayment> Payments { get; } bool PayNext(); }
    public class P2PPaymentsFound : P2PPaymentPageAnomaly, IP2PPayments
    {
        public IList<IP2PPayment> Payments { get; set; } = new List<IP2PPayment>();
        public bool More { get; set; }
        public bool PayNext() => More;
    }

    public class P2PAnomaly { public string Code { get; set; } }
    public class P2PAnomalyDetail : AnomalyDetail { public List<AnomalyText> Details { get; } = new List<AnomalyText>(); }
    public class AnomalyText { public AnomalyText(string value) { Value = value; } public string Value { get; } }

    // A payment's recipient with the address it is delivered to.
    public class P2PRecipientDetails : IRecipientReference
    {
        public P2PRecipientDetails(IP2PPayment payment) { Payment = payment; }
        public IP2PPayment Payment { get; }
        public string Id => Payment.Recipient?.Id;
        public string DisplayAs => Payment.Recipient?.DisplayAs;
    }

    // A payment shown with its delivery details (the recipient reference carries its address).
    public class P2PPaymentDetails : P2PPayment
    {
        public P2PPaymentDetails(IP2PPayment p)
        {
            Id = p.Id; Status = p.Status; Created = p.Created; Modified = p.Modified; Cancelled = p.Cancelled; FundingAccount = p.FundingAccount; Amount = p.Amount;
            DateProvided = p.DateProvided; RequestedDate = p.RequestedDate; SendOn = p.SendOn; DeliverOn = p.DeliverOn; Description = p.Description; RecipientNote = p.RecipientNote;
            DeliveryMethod = p.DeliveryMethod; DeliveryAddressEmail = p.DeliveryAddressEmail; DeliveryAddressPhone = p.DeliveryAddressPhone;
            Recipient = new P2PRecipientDetails(p);
        }
    }
}

namespace RalreLia.SendMoney
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;
    using System.Threading.Tasks;
    using Core.Consumer.P2P.Payments;
    using Enterprise.Security.Authentication;
    using Enterprise.ServiceModel;
    using RalreLia.SendMoney.Models;
    using RalreLia.SendMoney.ViewModels;

    public class CancelSendMoneyRequest { public string PaymentId { get; set; } public SendMethod SendMethod { get; set; } }
    public enum SendMethod { Sms, Email }
    public enum ActionState { Success, Failure }
    public class ActionResult { public ActionState State { get; set; } public string Message { get; set; } }
    public class SendMoneyResponse { public bool Success { get; set; } public string Message { get; set; } public P2PPaymentResponse Payment { get; set; } }

    internal static class RemoteServices
    {
        public static class SendMoneyServices { public static bool TryCreate(out SendMoneyClient client) { client = new SendMoneyClient(); return true; } }
    }

    partial class SendMoneyClient
    {
        static readonly CultureInfo Us = CultureInfo.GetCultureInfo("en-US");

        async Task<T> Post<T>(string action, object request) where T : IAck, new()
            => (await SendAsync<T>(request, Route + action, m => m.OnGeneralFailure = null, null, null, null, null, null)).Response;

        public async Task<P2PUsageLimits> GetLimitsAsync(DateTime sendOn, decimal amount = 0)
            => (await Post<Ack<P2PUsageLimits>>("limits", new P2PLimitRequest { SendOn = sendOn, Amount = amount }))?.Data;

        // The payment's schedule checked with the bank: the recipient (the stored send-money user), the account, the amount within the limits of its week.
        public async Task<ScheduleResult> RequestScheduleAsync(string accountId, SendMoneyScheduledPaymentData data)
        {
            var saved = ApplicationService.StorageService.GetValue("SendMoneyUser");
            data.Data.RecipientId = saved == null ? null : new SendMoneyData(saved).RecipientId;
            data.Data.AccountId = accountId;
            decimal.TryParse(data.Data.AmountToSend, NumberStyles.Number, CultureInfo.InvariantCulture, out var amount);
            var limits = await GetLimitsAsync(data.SendDate ?? DateTime.Today, amount);
            if (limits == null) return new ScheduleResult { Anomaly = SendMoneyScheduleAnomaly.NetworkServiceError, Message = AppResources.ServerErrorMessage };
            if (limits.ExceedsLimits == true)
                return new ScheduleResult { Anomaly = SendMoneyScheduleAnomaly.NetworkServiceError, Message = "The amount is above what you can still send that week (" + (limits.TransactionAmount ?? 0).ToString("C2", Us) + ")." };
            return new ScheduleResult { Anomaly = SendMoneyScheduleAnomaly.None };
        }

        // Sends the payment; when the bank asks, the security challenge is passed first, then it is sent again.
        public async Task<P2PPaymentAnomaly> SendMoneyToClient(SendMoneyData data)
        {
            var request = new P2PPaymentCreation
            {
                Recipient = data.RecipientId, FundingAccount = data.AccountId,
                Amount = decimal.TryParse(data.AmountToSend, NumberStyles.Number, CultureInfo.InvariantCulture, out var amount) ? amount : (decimal?)null,
                DateProvided = ScheduleDateType.Send, Occurs = DateTime.TryParse(data.SendDate, Us, DateTimeStyles.None, out var on) ? on : DateTime.Today, RecipientNote = data.NoteToRecipient,
            };
            var response = await Post<Ack<P2PPayment>>("payments/add", request);
            if (response != null && response.StatusCode == 428)
            {
                if (!await SendMoneyChallenge.PassAsync(data)) return P2PPaymentViews.Refused("The payment was not sent: the security challenge was not completed.");
                response = await Post<Ack<P2PPayment>>("payments/add", request);
            }
            if (response == null) return null;
            return response.Success ? P2PPaymentViews.Made(response.Data) : P2PPaymentViews.Refused(response.Message ?? AppResources.ServerErrorMessage);
        }

        // A page of the sent payments, newest first.
        public async Task<P2PPaymentPageAnomaly> GetPayments(P2PPaymentSearchCriteria search)
        {
            var response = await Call<Ack<P2PPaymentPage>>("payments", search);
            if (!response.Success || response.Data == null) return P2PPaymentViews.NotFoundPage;
            var page = (IP2PPaymentPage)response.Data;
            foreach (var p in page.Payments ?? Enumerable.Empty<IP2PPayment>()) DataCache.Current.p2pPaymentHistoriesDataStore.Add(p);
            return new P2PPaymentsFound { Payments = page.Payments?.ToList() ?? new List<IP2PPayment>(), More = page.End != true };
        }

        public async Task<IP2PPayment> GetPayment(string id)
        {
            for (int offset = 0; ; offset += 50)
            {
                if (!(await GetPayments(new P2PPaymentSearchCriteria { Offset = offset, Max = 50 }) is P2PPaymentsFound page)) return null;
                var found = page.Payments.FirstOrDefault(p => p.Id == id);
                if (found != null || !page.More) return found;
            }
        }

        public async Task<ActionResult> CancelP2PSchedule(CancelSendMoneyRequest request)
        {
            var response = await Post<Ack<P2PPayment>>("payments/cancel", new P2PPayment { Id = request.PaymentId });
            return new ActionResult { State = response?.Success == true ? ActionState.Success : ActionState.Failure, Message = response?.Message };
        }

        // Sends a payment again from its details (the contact found by its phone or e-mail).
        public async Task<SendMoneyResponse> SendMoney(SendMoneySendRequest request)
        {
            var contacts = await GetNewP2PContactsAsync();
            var contact = contacts.Contacts?.FirstOrDefault(c => (request.ContactPhone != null && c.Phone?.Number == request.ContactPhone) || (request.Email != null && c.EmailAddress == request.Email));
            var data = new SendMoneyData(true) { RecipientId = contact?.Id, AccountId = request.AccountData?.Id, AmountToSend = request.AmountToSend?.Replace("$", ""), SendDate = request.SendOnDate.ToString("MM/dd/yyyy"), NoteToRecipient = request.Message };
            var sent = await SendMoneyToClient(data);
            return new SendMoneyResponse { Success = sent?.Payment != null, Message = sent?.Message, Payment = sent?.Payment == null ? null : new P2PPaymentResponse { Payment = sent.Payment } };
        }

        // The payment challenge: asked (a code is sent), then answered.
        public Task<AuthenticationResponse> RequestChallengeAsync() => Post<AuthenticationResponse>("challenge", null);

        public async Task<AuthenticationResponse> AnswerChallengeAsync(Enterprise.Security.Authentication.Challenges.CredentialsChallenge issued, string answer)
        {
            AuthenticationResponse result = null;
            Message.Action = "challenge";
            await AnswerChallenge(issued, answer, (m, r) => result = r);
            return result;
        }
    }

    // The security challenge of a payment: its page is shown until the answer is verified or the page is left.
    public static class SendMoneyChallenge
    {
        static TaskCompletionSource<bool> pending;

        public static async Task<bool> PassAsync(SendMoneyData data)
        {
            pending = new TaskCompletionSource<bool>();
            var result = await RalreLia.ViewModels.ViewModelBase.navigationService.NavigateAsync("SendMoneySecurityChallengePage", new Prism.Navigation.NavigationParameters { { "SendMoneyData", data } }, true);
            if (!result.Success) return false;
            var page = Xamarin.Forms.Application.Current.VisiblePage;
            page.Disappearing += (s, e) => pending.TrySetResult(false);
            return await pending.Task;
        }

        public static void Verified() => pending?.TrySetResult(true);
    }
}

namespace RalreLia
{
    public static partial class Constants
    {
        public static partial class Navigation { public const string Response = "Response", ErrorStatusPopup = "ErrorStatusPopup"; }
        public static class Error { public const string ErrorMessage = "ErrorMessage", TwoButtonLeftButtonText = "LeftButton", TwoButtonRightButtonText = "RightButton", TwoButtonSelected = "Selected"; }
        public static class SendMoney { public const string RoutePaymentAmount = "SendMoney"; }
        // The modals the send-to page opens (another app's recipient pages; nothing in this app registers them).
        public static class PageAccountTransfersScreen { public const string SendMoney_SearchRecipientsPage = "SendMoney_SearchRecipientsPage", SendMoney_AddContacts = "SendMoney_AddContacts", SendMoney_SelectedContacts = "SendMoney_SelectedContacts"; }
    }

    public partial class App
    {
        // The styles and colours the send-money pages read (the payment details restyle its buttons).
        void LoadSendMoneyResources()
        {
            var accent = Xamarin.Forms.Color.FromHex("#0B3D5C");
            Resources["AccentColor"] = accent;
            Resources["HighContrastColor"] = Xamarin.Forms.Color.FromHex("#D0D0D0");
            Resources["Button"] = Styled<Xamarin.Forms.Button>((Xamarin.Forms.Button.BackgroundColorProperty, accent), (Xamarin.Forms.Button.TextColorProperty, Xamarin.Forms.Color.White), (Xamarin.Forms.Button.CornerRadiusProperty, 6));
            Resources["ButtonOutline"] = Styled<Xamarin.Forms.Button>((Xamarin.Forms.VisualElement.BackgroundColorProperty, Xamarin.Forms.Color.FromHex("F7F7F8")), (Xamarin.Forms.Button.TextColorProperty, accent), (Xamarin.Forms.Button.BorderColorProperty, accent));
        }
    }
}

namespace RalreLia.ViewModels
{
    public static class PageName { public const string SendMoneyPaymentDetailsView = "SendMoneyDetail"; }
    public class SendMoneyNavigationKeys { public string ModalPopupIndex => "ModalPopupIndex"; }

    public partial class ViewModelBase
    {
        public static SendMoneyNavigationKeys NavigationParameters { get; } = new SendMoneyNavigationKeys();
        protected Prism.Events.IEventAggregator eventAggregator => EventAggregator ?? new Prism.Events.EventAggregator();
        protected Xamarin.Forms.Page PageDialogService => Xamarin.Forms.Application.Current?.VisiblePage;
    }
}

namespace RalreLia.SendMoney.Messages
{
    public class P2POverviewConfirmMessage : Prism.Events.PubSubEvent<P2POverviewConfirmMessage>
    {
        public P2POverviewConfirmMessage() { }
        public P2POverviewConfirmMessage(object sender) { Sender = sender; }
        public object Sender { get; }
        public Core.Consumer.P2P.Payments.IP2PPayment PageAnomaly { get; set; }
    }
    public class RefreshHomePageMessage : Prism.Events.PubSubEvent<bool> { }
}

namespace RalreLia.SendMoney.ViewModels
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;
    using Core.Consumer.P2P.Payments;
    using Core.Consumer.P2P.Recipients;
    using Prism.Navigation;
    using RalreLia.SendMoney.Models;
    using Xamarin.Forms;

    static class SendMoneySuccessPage { }

    public static class ValidationResources { public const string P2P_SENDING_MONEY = "Sending your payment..."; }
    public static class IPhoneFormat { public static string PhoneFormat(string phone, bool national) => RalreLia.Util.Extensions.StringFormatExtensions.GetFormattedPhone(phone); }

    public class PopupErrorParameters
    {
        public string __titleMessage { get; set; }
        public string __descriptionMessage { get; set; }
        public bool __enableSingleButton { get; set; }
        public string __buttonTitle { get; set; }
    }

    public static class StringResources
    {
        public const string DefaultContinue = "Continue", SendMoneyAlertPaymentAddedMessage = "Your payment was sent.", SendMoneyAlertPendingPaymentMessage = "This payment is scheduled and can be cancelled until it is sent.",
            SendMoneyAlertProcessingPendingPaymentMessage = "Your payment is being processed.", SendMoneyCancelFailedMessage = "The payment could not be cancelled.", SendMoneyDefaultBankName = "Sytador Bank",
            SendMoneyFooterInstructions = "Your contact is told about the payment by text message.", SendMoneyFooterInstructionsEmail = "Your contact is told about the payment by e-mail.", SendMoneyMessageCanceled = "Cancelled";
    }

    public class Message { public string Text { get; set; } }
    public static class MessageAlert { public const string InitialMessageParam = "InitialMessage"; }

    public static class Email
    {
        public static bool IsValidEmail(string address) => RalreLia.Helpers.EMailValidation.Validate(new RalreLia.Helpers.EMailValidationHelper(), address) == RalreLia.Helpers.EMailValidationHelper.EMailValidation.Ok;
    }

    public class P2PPhoneRecipient : Recipient
    {
        public P2PPhoneRecipient(string id, string nickname, string givenName, string surname, string displayAs, string phone)
        { Id = id; GivenName = givenName; Surname = surname; DisplayAs = displayAs; Phone = new Bank.Online.Contacts.PhoneNumber(); typeof(Bank.Online.Contacts.PhoneNumber).GetProperty("Number").SetValue(Phone, phone); }
    }

    public class P2PEmailRecipient : Recipient
    {
        public P2PEmailRecipient(string id, string nickname, string givenName, string surname, string displayAs, string email)
        { Id = id; GivenName = givenName; Surname = surname; DisplayAs = displayAs; EmailAddress = email; }
    }

    // The payment history the screens share (dropped when a payment changes).
    public class DataCache
    {
        public static DataCache Current { get; } = new DataCache();
        public PaymentHistoryStore p2pPaymentHistoriesDataStore { get; } = new PaymentHistoryStore();
        public List<PaymentHistory> p2pPaymentHistories { get; set; }
        public Task RefreshPaymentHistoryAsync() { p2pPaymentHistories = null; return Task.CompletedTask; }
    }

    // The payments fetched, by id.
    public class PaymentHistoryStore
    {
        readonly System.Collections.Concurrent.ConcurrentDictionary<string, IP2PPayment> items = new System.Collections.Concurrent.ConcurrentDictionary<string, IP2PPayment>();
        public void Add(IP2PPayment payment) { if (payment?.Id != null) items[payment.Id] = payment; }
        public IP2PPayment Find(string id) => id != null && items.TryGetValue(id, out var p) ? p : null;
        public bool TryToRemoveItem(string id, string reason) => items.TryRemove(id, out _);
    }

    public static class NavigationResultExtensions
    {
        extension(INavigationResult result)
        {
            // What the page closed with (it asks for no refresh).
            public NavigationParameters Parameters => new NavigationParameters { { "refresh", false } };
        }

        public static bool IsNullOrEmpty(this string text) => string.IsNullOrEmpty(text);
    }

    public partial class SendMoneyReviewViewModel
    {
        // The screen reads the payment under its own key; it sends through its client.
        public override void Initialize(INavigationParameters parameters)
        {
            base.Initialize(parameters);
            sendMoneyClient = new SendMoneyClient();
            if (!parameters.ContainsKey("sendMoneyTransfer")) ((NavigationParameters)parameters).Add("sendMoneyTransfer", parameters.GetValue<SendMoneyData>("SendMoneyData"));
        }

        internal void Refresh() => RaisePropertyChanged(string.Empty);

        P2PAnomaly GetCodeAnomaly(P2PPaymentAnomaly anomaly, P2PAnomaly code) => new P2PAnomaly { Code = anomaly.Message };

        void DisplayPopupErrorMessageFunction(PopupErrorParameters p) => Application.Current.MainPage.DisplayAlert(p.__titleMessage, p.__descriptionMessage, p.__buttonTitle);

        public string ReviewContactName => _contactName;
        public string ReviewContactPhone => _contactPhone;
        public string ReviewContactEmail => _contactEmail;
        public string ReviewAccountNumber => _accountNumber;
        public string ReviewAmount => _payment?.AmountToSend == null ? null : Core.Consumer.Accounts.DecimalCurrencyExtensions.FormatCurrency(decimal.Parse(_payment.AmountToSend, System.Globalization.CultureInfo.InvariantCulture));
        public string ReviewSendOn => _payment?.SendDate;
        public string ReviewNote => _payment?.NoteToRecipient;
        public string ReviewStatus => _sendStatusText;
    }

    public partial class SendMoneyPaymentHistoryViewModel { }

    public partial class SendMoneyViewPaymentDetailsViewModel
    {
        Task ShowModalAsync(string name, NavigationParameters parameters)
            => Application.Current.MainPage.DisplayAlert("Send Money", (parameters[MessageAlert.InitialMessageParam] as Message)?.Text, "OK");

        // The confirmation asked: "1" when the user confirms.
        async Task<string> WaitForClosePopup(string key)
            => await Application.Current.MainPage.DisplayAlert("Cancel payment", ErrorMessage, "Yes, Cancel Payment", "Cancel") ? "1" : "0";
    }

    // The security challenge of a payment (its page's view model): the code sent, then answered.
    public class SendMoneyChallengeViewModel : RalreLia.ViewModels.ViewModelBase
    {
        readonly SendMoneyClient client = new SendMoneyClient();
        Enterprise.Security.Authentication.Challenges.CredentialsChallenge issued;
        string subject, answer;

        public SendMoneyChallengeViewModel(INavigationService navigationService) : base(navigationService)
        {
            Title = "Security challenge";
            ChallengeCommand = new Xamarin.CommunityToolkit.ObjectModel.AsyncCommand(AnswerAsync, allowsMultipleExecutions: false);
            CancelCommand = new Xamarin.CommunityToolkit.ObjectModel.AsyncCommand(() => NavigationService.GoBackAsync(), allowsMultipleExecutions: false);
        }

        public string Subject { get => subject; set => SetProperty(ref subject, value); }
        public string Answer { get => answer; set => SetProperty(ref answer, value); }
        public Xamarin.CommunityToolkit.ObjectModel.AsyncCommand ChallengeCommand { get; }
        public Xamarin.CommunityToolkit.ObjectModel.AsyncCommand CancelCommand { get; }

        public override async void OnNavigatedTo(INavigationParameters parameters)
        {
            if (issued != null) return;
            var response = await client.RequestChallengeAsync();
            issued = response?.Challenges?.OfType<Enterprise.Security.Authentication.Challenges.CredentialsChallenge>().FirstOrDefault();
            Subject = response?.Message;
        }

        async Task AnswerAsync()
        {
            if (issued == null || string.IsNullOrWhiteSpace(Answer)) return;
            var response = await client.AnswerChallengeAsync(issued, Answer.Trim());
            if (response?.Success != true || response.UserResult != Enterprise.Security.Authentication.AuthenticationResult.Authenticated) return;
            SendMoneyChallenge.Verified();
            await NavigationService.GoBackAsync(null, true);
        }
    }
}

namespace RalreLia.SendMoney.Views
{
    using System.Threading.Tasks;
    using Core.Consumer.P2P.Payments;
    using Prism.Navigation;
    using RalreLia.SendMoney.Models;
    using RalreLia.SendMoney;

    // These screens fill their fields on arrival without telling the view: it reads them once they have.
    static class SendMoneyScreens
    {
        public static void RefreshSoon(System.Action refresh)
        {
            int times = 0;
            Xamarin.Forms.Device.StartTimer(System.TimeSpan.FromMilliseconds(150), () => { refresh(); return ++times < 5; });
        }
    }

    public partial class SendMoneySchedulePaymentPage : INavigatedAware
    {
        public void OnNavigatedTo(INavigationParameters parameters) => SendMoneyScreens.RefreshSoon(() => (BindingContext as RalreLia.SendMoney.ViewModels.SendMoneySchedulePaymentViewModel)?.Refresh());
        public void OnNavigatedFrom(INavigationParameters parameters) { }
    }

    public partial class SendMoneyReviewPage : INavigatedAware
    {
        public void OnNavigatedTo(INavigationParameters parameters) => SendMoneyScreens.RefreshSoon(() => (BindingContext as RalreLia.SendMoney.ViewModels.SendMoneyReviewViewModel)?.Refresh());
        public void OnNavigatedFrom(INavigationParameters parameters) { }
    }

    // The done page reads the payment made as the overview's confirmation.
    public partial class SendMoneyPaymentDonePage : IInitialize
    {
        public void Initialize(INavigationParameters parameters)
        {
            if (parameters.GetValue<P2PPaymentAnomaly>("payment")?.Payment is IP2PPayment made)
                ((NavigationParameters)parameters).Add("p2poverviewconfirm", new P2PPaymentResponse { Payment = new P2PPaymentDetails(made), IsNewPayment = true });
        }
    }

    // The details page reads its payment as a response: from the overview (the payment) or the history (its row, fetched again).
    public partial class SendMoneyViewPaymentDetailsPage : IInitialize
    {
        public void Initialize(INavigationParameters parameters)
        {
            if (parameters[Constants.Navigation.Response] is P2PPaymentResponse) return;
            IP2PPayment payment = parameters[P2PPayment.NavigationParameterKey] as IP2PPayment;
            if (payment == null && parameters.GetValue<PaymentHistory>("paymentHistory") is PaymentHistory row)
                payment = row.Payment ?? RalreLia.SendMoney.ViewModels.DataCache.Current.p2pPaymentHistoriesDataStore.Find(row.Id);
            ((NavigationParameters)parameters).Add(Constants.Navigation.Response, new P2PPaymentResponse { Payment = payment == null ? null : new P2PPaymentDetails(payment) });
        }
    }
}

namespace RalreLia.SendMoney.Models
{
    public partial class PaymentHistory
    {
        public string Id { get; set; }
        public string DayOfMonth { get => SendOnDate; set => SendOnDate = value; }
        public string ShortMonth { get => SendOnMonth; set => SendOnMonth = value; }
        public string NameOrDescription { get; set; }
        public string ConfirmationNumber { get; set; }
        public string CreateDate { get; set; }
        public string ExpireDate { get; set; }
        public string Note { get; set; }
        public string Frequency { get; set; }
        public string Method { get; set; }
    }
}

namespace RalreLia.SendMoney
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Runtime.CompilerServices;
    using Core.Anomalies;
    using Core.Consumer.P2P.Payments;
    using Core.Consumer.P2P.Recipients;

    public static class P2PPaymentViews
    {
        static readonly ConditionalWeakTable<P2PPaymentAnomaly, IP2PPayment> made = new ConditionalWeakTable<P2PPaymentAnomaly, IP2PPayment>();
        static readonly CultureInfo Us = CultureInfo.GetCultureInfo("en-US");

        public static P2PPaymentAnomaly Made(IP2PPayment payment) { var a = new P2PPaymentAnomaly(); made.AddOrUpdate(a, payment); return a; }
        public static P2PPaymentAnomaly Refused(string message)
        {
            var detail = new P2PAnomalyDetail(); detail.Details.Add(new AnomalyText(message));
            var a = new P2PPaymentAnomaly { Message = message };
            a.Anomalies.Add(detail);
            return a;
        }

        extension(P2PPaymentAnomaly anomaly)
        {
            // The payment the bank made (null when it refused).
            public IP2PPayment Payment => made.TryGetValue(anomaly, out var p) ? p : null;
        }

        extension(P2PPaymentPageAnomaly)
        {
            public static P2PPaymentPageAnomaly NotFound => NotFoundPage;
        }
        internal static readonly P2PPaymentPageAnomaly NotFoundPage = new P2PPaymentPageAnomaly();

        extension(IAnomalyDetailCollection anomalies) { public int Length => anomalies.Count; }
        extension(IAnomalyDetail detail) { public List<AnomalyText> Details => (detail as P2PAnomalyDetail)?.Details; }

        extension(decimal amount) { public FormattedAmount Formatted => new FormattedAmount { Local = amount.ToString("C2", Us) }; }

        extension(IP2PPayment payment)
        {
            public DateTime? CreationDate => payment.Created;
            public PaymentDirection Direction => PaymentDirection.Sent;
            public string ConfirmationNumber => payment.Id;
            public DateTime? ExpirationDate => payment.DeliverOn ?? payment.SendOn;
            public string Note => payment.RecipientNote;
            public string Notes => payment.RecipientNote;
            public string Frequency => "Once";
            public DeliveryMethodInfo Method => new DeliveryMethodInfo(payment.DeliveryMethod);
            public PaymentDestination To => new PaymentDestination { Debit = new DebitInfo { Card = (payment.FundingAccount?.AccountNumber ?? "").Substring(Math.Max(0, (payment.FundingAccount?.AccountNumber ?? "").Length - 4)) } };
            public string PaymentId => payment.Id;
            public PaymentMoney Money => new PaymentMoney { Amount = new MoneyAmount { Amount = payment.Amount } };
            public DateTime? ScheduleDate => payment.SendOn;
            public DateTime? ScheduledDeliveryDate => payment.DeliverOn;
            public DateTime? RefundedOn => payment.Cancelled;
            public Transferee Transferee
            {
                get
                {
                    var parts = (payment.Recipient?.DisplayAs ?? "").Split(' ', 2);
                    return new Transferee { FirstName = parts[0], LastName = parts.Length > 1 ? parts[1] : "", Phone = payment.DeliveryAddressPhone, Email = payment.DeliveryAddressEmail };
                }
            }
        }

        extension(PaymentProcessingStatus status)
        {
            public string ToDescription() => status == PaymentProcessingStatus.Pending ? "Scheduled" : status == PaymentProcessingStatus.Complete ? "Sent" : status.ToString();
        }
    }

    public static class RecipientReferenceDetails
    {
        extension(IRecipientReference recipient)
        {
            public string Name => recipient.DisplayAs;
            public PhoneInfo Phone => (recipient as P2PRecipientDetails)?.Payment.DeliveryAddressPhone is string p ? new PhoneInfo { Formatted = new FormattedPhone { National = RalreLia.Util.Extensions.StringFormatExtensions.GetFormattedPhone(p) } } : null;
            public EmailInfo Email => (recipient as P2PRecipientDetails)?.Payment.DeliveryAddressEmail is string e ? new EmailInfo { Address = e } : null;
        }
    }

    public static class SYMEREXResponseResult
    {
        static readonly ConditionalWeakTable<SYMEREXResponse, object> succeeded = new ConditionalWeakTable<SYMEREXResponse, object>();
        extension(SYMEREXResponse response)
        {
            public bool Success { get => succeeded.TryGetValue(response, out _); set { if (value) succeeded.AddOrUpdate(response, true); else succeeded.Remove(response); } }
        }
    }
}

namespace RalreLia.SendMoney
{
    using System.Threading.Tasks;
    using Core.Consumer.P2P.Recipients;
    using Enterprise.ServiceModel;

    partial class SendMoneyClient
    {
        // Adds a contact, or saves the one with the contact's id; the bank checks the name, e-mail and mobile number.
        public Task<Ack<Recipient>> SaveRecipientAsync(Recipient recipient)
            => Call<Ack<Recipient>>(string.IsNullOrEmpty(recipient.Id) ? "recipients/add" : "recipients/update", recipient);
    }
}

namespace RalreLia.SendMoney.ViewModels
{
    public static class SendMoneySendOnDateSelection
    {
        extension(SendMoneySendOnDateSelectionPageViewModel viewModel)
        {
            // A day the bank's calendar restricts cannot be a send-on date (as in the transfers' DateSelectionPage).
            public void MonthCellLoaded(Syncfusion.SfCalendar.XForms.MonthCellLoadedEventArgs e)
            {
                if (RalreLia.Calendar.Views.BankingManager.RestrictedDateList?.Contains(e.Date.Date) == true) e.IsDisabled = true;
            }
        }
    }
}
