// The low-balance alerts feature's missing types and the overview view model's other half.
namespace RalreLia.Alerts
{
    using System.Threading.Tasks;
    using Core.Common.Public.Alerts;

    // The five low-balance calls, at rest/alerts/* (the bank server's AlertEndpoints).
    internal partial class AlertClient
    {
        internal static class endPoint
        {
            public const string LOW_BALANCE = "rest/alerts/lowbalance", SAVE = "rest/alerts/lowbalance/save", STATUS = "rest/alerts/lowbalance/status";
            public const string CONTACTS = "rest/alerts/contacts", DEVICES = "rest/alerts/devices";
        }

        // The checking and savings accounts with their alerts, and the customer's e-mail addresses.
        internal async Task<LowBalanceAlertResponse> GetLowBalanceAccounts() => (await Post<LowBalanceAlertResponse>(endPoint.LOW_BALANCE, null, null)).Response;
        internal async Task<LowBalanceAlertResponse> GetAlertContacts() => (await Post<LowBalanceAlertResponse>(endPoint.CONTACTS, null, null)).Response;
        // The alerts sent to a device by push notification.
        internal async Task<LowBalanceAlertResponse> GetAlertDeviceRegistration() => (await Post<LowBalanceAlertResponse>(endPoint.DEVICES, null, null)).Response;
        internal async Task<LowBalanceAlertResponse> SaveLowBalanceDetails(LowBalanceAlert alert) => (await Post<LowBalanceAlertResponse>(endPoint.SAVE, alert, null)).Response;

        internal async Task<LowBalanceAlertResponse> PatchLowBalanceEnableStatus(LowBalanceAlert alert, bool enabled)
            => (await Post<LowBalanceAlertResponse>(endPoint.STATUS, new LowBalanceAlert { AccountId = alert.AccountId, IsEnabled = enabled }, null)).Response;
    }
}

namespace RalreLia.Alerts.LowBalance.Models
{
    using System.Globalization;
    using Core.Common.Public.Alerts;
    using Xamarin.Forms;

    public partial class LowBalanceAccount
    {
        bool isEnabled, forAlerts, notificationEnabled;
        string alertActiveLabel;
        Color alertActiveColor, alertOnOffColor, alertOnOffStripColor, alertOnOffTextColor;

        public LowBalanceAlert Alert { get; set; }
        public bool IsEnabled { get => isEnabled; set { isEnabled = value; OnPropertyChanged(); } }
        public bool ForAlerts { get => forAlerts; set { forAlerts = value; OnPropertyChanged(); } }
        public bool NotificationEnabled { get => notificationEnabled; set { notificationEnabled = value; OnPropertyChanged(); } }
        public string AlertActiveLabel { get => alertActiveLabel; set { alertActiveLabel = value; OnPropertyChanged(); } }
        public Color AlertActiveColor { get => alertActiveColor; set { alertActiveColor = value; OnPropertyChanged(); } }
        public Color AlertOnOffColor { get => alertOnOffColor; set { alertOnOffColor = value; OnPropertyChanged(); } }
        public Color AlertOnOffStripColor { get => alertOnOffStripColor; set { alertOnOffStripColor = value; OnPropertyChanged(); } }
        public Color AlertOnOffTextColor { get => alertOnOffTextColor; set { alertOnOffTextColor = value; OnPropertyChanged(); } }

        // The row's texts from the alert as the server has it.
        public void Describe()
        {
            AccountNickName = Alert.NickName + " ••" + Alert.AccountNumberLast4;
            var ways = (Alert.IsEmailAlertsEnabled ? "e-mail" : "") + (Alert.IsEmailAlertsEnabled && Alert.IsPushNotificationsEnabled ? " and " : "") + (Alert.IsPushNotificationsEnabled ? "push" : "");
            AlertText = Alert.AlertAmount > 0 ? string.Format(CultureInfo.InvariantCulture, "Below ${0:N0} by {1}", Alert.AlertAmount, ways) : "No alert set";
            AccountStatusText = Alert.AlertAmount > 0 ? (Alert.IsEnabled ? "On" : "Off") : "";
        }
    }

    public partial class LBAEmailAddress
    {
        bool addressIsSelected;
        public string AddressText => _address;
        public bool AddressIsSelected { get => addressIsSelected; set { addressIsSelected = value; OnPropertyChanged(); OnPropertyChanged(nameof(SelectionText)); } }
        public string SelectionText => addressIsSelected ? "Selected" : "Not selected";
    }
}

namespace RalreLia.Alerts.LowBalance.ViewModels
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Globalization;
    using System.Linq;
    using System.Threading.Tasks;
    using Core.Common.Public.Alerts;
    using Core.Contacts.vNext;
    using Prism.Events;
    using Prism.Navigation;
    using RalreLia.Alerts.LowBalance.Models;
    using RalreLia.Helpers;
    using Xamarin.CommunityToolkit.ObjectModel;
    using Xamarin.Essentials;
    using Xamarin.Forms;

    public class LowBalanceMessages : PubSubEvent<INavigationParameters> { }
    public class LowBalanceAccountMessages : PubSubEvent<LowBalanceAccountMessage> { }
    public class LowBalanceAccountMessage { public LowBalanceAccount Account { get; set; } }

    public partial class LowBalanceOverviewPageViewModel
    {
        public const string PageName = "LowBalanceOverviewPage";
        public enum Pages { None, ImportInfoPage, AddRemoveAccounts }

        readonly IEventAggregator eventAggregator = new EventAggregator();
        INavigationService navigationService => NavigationService;
        LowBalanceAccount CurrentLowBalanceAccount => currentLBAAccount;

        // The pages the menu names are not in the first commit: the navigation fails and says so.
        Task StartAsync(Pages page) => NavigationService.NavigateAsync(page.ToString());

        void LoadLowBalanceInfo()
        {
            currentLBAAccount = selectedItem;
            AccountIndex = lbaAccounts.IndexOf(selectedItem);
        }

        void LowBalanceAccountView() => currentLBAAccount?.Describe();

        // The accounts whose alerts go to this device by push.
        async Task OnPushEnabled()
        {
            alertClient = alertClient ?? new AlertClient();
            ids = (await alertClient.GetAlertDeviceRegistration())?.Alerts?.Select(a => a.AccountId).ToList() ?? new List<string>();
        }

        // The accounts and their alerts; with no verified e-mail address the user goes to the no-verified-e-mail page.
        async Task LoadBindingDataAsync()
        {
            var response = await alertClient.GetLowBalanceAccounts();
            if (response?.Success != true) return;
            emailAddresses = response.Emails?.ToList() ?? new List<IEmailAddress>();
            IsPrimaryEmailDefined = emailAddresses.Any(e => e.IsVerified == true);
            IsPrimaryEmailUndefined = !isPrimaryEmailDefined;
            if (isPrimaryEmailUndefined)
            {
                await NavigationService.NavigateAsync("NoVerifiedEmailPage", new NavigationParameters { { RalreLia.Helpers.ApplicationConstants.CurrentEmailAddresses, response.Emails } });
                return;
            }
            LBAAccounts = new ObservableCollection<LowBalanceAccount>(response.Alerts.Select(ToAccount));
            HasNoEligibleAccount = lbaAccounts.Count == 0;
        }

        LowBalanceAccount ToAccount(LowBalanceAlert alert)
        {
            var account = new LowBalanceAccount { Alert = alert, IsEnabled = alert.IsEnabled, NotificationEnabled = alert.IsEnabled, ForAlerts = alert.IsEnabled, AlertActiveLabel = alert.IsEnabled ? "On" : "Off" };
            account.AccountSelectionCommand = new AsyncCommand<string>(_ => NavigationService.NavigateAsync(LowBalanceSetupPageViewModel.PageName,
                new NavigationParameters { { LowBalanceSetupPageViewModel.AccountKey, account }, { LowBalanceSetupPageViewModel.EmailsKey, emailAddresses } }));
            account.SwitchChnagedCommand = new AsyncCommand<RalreLia.CustomRenderers.ExtendedSwitchStateChangedEventArgs>(_ =>
            {
                eventAggregator.GetEvent<LowBalanceAccountMessages>().Publish(new LowBalanceAccountMessage { Account = account });
                return Task.CompletedTask;
            });
            account.Describe();
            return account;
        }

        // Turns a row's alert on or off at the bank as its switch says; a refusal puts the switch back.
        async void AddUpdateDeviceSubscriptionAsync()
        {
            var account = currentLBAAccount;
            var response = await alertClient.PatchLowBalanceEnableStatus(account.Alert, account.IsEnabled);
            var saved = response?.Alerts?.FirstOrDefault(a => a.AccountId == account.Alert.AccountId);
            if (saved != null) account.Alert = saved;
            account.IsEnabled = account.Alert.IsEnabled;
            account.Describe();
        }

        // Flips a row's switch (what the cell's switch does) and tells the page.
        public void Toggle(LowBalanceAccount account)
        {
            account.IsEnabled = !account.IsEnabled;
            _ = account.SwitchChnagedCommand.ExecuteAsync(new RalreLia.CustomRenderers.ExtendedSwitchStateChangedEventArgs { NewValue = account.IsEnabled });
        }
    }

    // The setup page's view model as its page uses it (the first-commit LowBalanceSetupPageViewModel is another program's: left out).
    public class LowBalanceSetupPageViewModel : RalreLia.ViewModels.ViewModelBase
    {
        public const string PageName = "LowBalanceSetupPage", AccountKey = "account", EmailsKey = "emails";
        readonly AlertClient client = new AlertClient();
        LowBalanceAccount account;
        decimal minimumBalance;
        string amount, errorText, accountName;
        bool push, hasAcceptedTerms, canProceed;

        public LowBalanceSetupPageViewModel(INavigationService navigationService) : base(navigationService)
        {
            SaveCommand = new AsyncCommand(Save);
            PushCommand = new AsyncCommand(() => { PushNotification = !push; return Task.CompletedTask; });
            TermsCommand = new AsyncCommand(() => { HasAcceptedTerms = !hasAcceptedTerms; return Task.CompletedTask; });
        }

        public AsyncCommand SaveCommand { get; }
        public AsyncCommand PushCommand { get; }
        public AsyncCommand TermsCommand { get; }
        public ObservableCollection<LBAEmailAddress> SelectedEmailAddresses { get; } = new ObservableCollection<LBAEmailAddress>();
        public string AccountName { get => accountName; set => SetProperty(ref accountName, value); }
        public string ErrorText { get => errorText; set => SetProperty(ref errorText, value); }
        public decimal MinimumBalance { get => minimumBalance; set { SetProperty(ref minimumBalance, value); UpdateCanProceed(); } }
        public bool HasAcceptedTerms { get => hasAcceptedTerms; set { SetProperty(ref hasAcceptedTerms, value); RaisePropertyChanged(nameof(TermsText)); UpdateCanProceed(); } }
        public bool PushNotification { get => push; set { SetProperty(ref push, value); RaisePropertyChanged(nameof(PushText)); } }
        public bool CanProceed { get => canProceed; set => SetProperty(ref canProceed, value); }
        public string PushText => push ? "Push notification: on" : "Push notification: off";
        public string TermsText => hasAcceptedTerms ? "Terms accepted" : "Accept the terms";

        public string Amount
        {
            get => amount;
            set
            {
                SetProperty(ref amount, value);
                MinimumBalance = decimal.TryParse(value?.Replace("$", ""), NumberStyles.Number, CultureInfo.InvariantCulture, out var d) ? d : 0;
            }
        }

        // A tapped e-mail row is selected or unselected.
        public LBAEmailAddress TappedEmail
        {
            get => null;
            set { if (value == null) return; value.AddressIsSelected = !value.AddressIsSelected; UpdateCanProceed(); RaisePropertyChanged(); }
        }

        // The page's rule: a verified e-mail chosen, an amount above zero and the terms accepted.
        void UpdateCanProceed() => CanProceed = SelectedEmailAddresses.Any(x => x.AddressIsSelected) && MinimumBalance > 0 && HasAcceptedTerms;

        public override void OnNavigatedTo(INavigationParameters parameters)
        {
            base.OnNavigatedTo(parameters);
            if (!parameters.TryGetValue(AccountKey, out LowBalanceAccount a)) return;
            account = a;
            var alert = a.Alert;
            AccountName = alert.NickName + " ••" + alert.AccountNumberLast4;
            SelectedEmailAddresses.Clear();
            if (parameters.TryGetValue(EmailsKey, out List<IEmailAddress> emails))
                foreach (var e in emails.Where(e => e.IsVerified == true))
                    SelectedEmailAddresses.Add(new LBAEmailAddress { Address = e.Address, AddressIsSelected = alert.IsEmailAlertsEnabled || alert.AlertAmount == 0 });
            PushNotification = alert.IsPushNotificationsEnabled;
            HasAcceptedTerms = alert.AlertAmount > 0;
            Amount = alert.AlertAmount > 0 ? alert.AlertAmount.ToString("0.##", CultureInfo.InvariantCulture) : null;
        }

        async Task Save()
        {
            UpdateCanProceed();
            if (!canProceed)
            {
                ErrorText = MinimumBalance <= 0 ? "Enter an amount above $0." : !HasAcceptedTerms ? "Accept the terms to set the alert." : "Choose a verified e-mail address.";
                return;
            }
            var response = await client.SaveLowBalanceDetails(new LowBalanceAlert
            {
                AccountId = account.Alert.AccountId, AlertAmount = MinimumBalance, IsEmailAlertsEnabled = SelectedEmailAddresses.Any(x => x.AddressIsSelected),
                IsPushNotificationsEnabled = push, DeviceName = DeviceInfo.Name
            });
            if (response?.Success != true) { ErrorText = response?.Message ?? "The alert could not be saved."; return; }
            ErrorText = null;
            await NavigationService.GoBackAsync();
        }
    }

    public static class LowBalanceExtensions
    {
        public static void Track(this Exception ex) => System.Diagnostics.Trace.WriteLine(ex);
        public static void ForEach<T>(this ObservableCollection<T> items, Action<T> action) { foreach (var i in items.ToList()) action(i); }
        // The busy pop-up: the page's CloseSpinner closes nothing, so nothing is pushed.
        public static Task PopupModalAsync(this INavigationService service, Page popup, INavigationParameters parameters) => Task.CompletedTask;
    }

    public class BusyIndicatorPopup : ContentPage { }

    // A menu row the overview's menu messages carry.
    public class ItemMenu { public LowBalanceOverviewPageViewModel.Pages Page { get; set; } }

    public static class LowBalanceNavigationMenu
    {
        extension(NavigationMenu menu)
        {
            // No menu of this app asks to open the important information first.
            public bool bGoToImportantInformation => false;
        }

        public static void SetGoToOptions(this NavigationMenu menu, bool go, LowBalanceOverviewPageViewModel.Pages page) { }
    }

    // Whether this device may show push notifications (the stand-in device always may).
    public class NotificationServices
    {
        public bool CheckPushEnabled() => true;
    }
}

namespace RalreLia.Helpers
{
    using Core.Contacts.vNext;

    public static class Parameter { public const string PageNavigationsData = "PageNavigationsData", NavigationMenu = "NavigationMenu", ShowLoading = "ShowLoading", Title = "Title"; }

    // The signed-in user's session state the alerts page clears: this app keeps no mobile-app registration.
    public class CurrentUserSession
    {
        public static CurrentUserSession Instance { get; } = new CurrentUserSession();
        public void ClearOutRegMobileApp() { }
    }

    public static partial class ApplicationConstants { public const string CurrentEmailAddresses = "CurrentEmailAddresses"; }
    public static partial class AutomationConstants { public const string NoVerifiedEmail = "NoVerifiedEmail"; }

    public static class AlertsDataService
    {
        public static System.Collections.Generic.List<IEmailAddress> AlertsWithValidEmails { get; } = new System.Collections.Generic.List<IEmailAddress>();
    }

    public static class EmailVerification
    {
        extension(IEmailAddress email)
        {
            public bool IsVerified => email.VerifiedOn != null;
        }
    }
}

namespace RalreLia.Popups.AlertsPopups
{
    using Xamarin.Forms;

    // The overview's toolbar menu pop-up (its menu rows are not in the first commit).
    public class ToolBarPopup : Rg.Plugins.Popup.Pages.PopupPage
    {
        public ToolBarPopup(Color background, Color stroke, Color fill, object viewModel) { BackgroundColor = background; BindingContext = viewModel; }
    }
}
