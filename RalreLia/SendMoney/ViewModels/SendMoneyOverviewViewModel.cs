/*
 * Backs the send money overview screen, showing recent payments, saved contacts, and states for
 * address-missing, retry and disabled send money. The constructor builds commands that navigate to
 * the FAQ, history, contact, edit and send pages and report a failed navigation through
 * ErrorMessage and IsRetryVisible. Initialize shows a spinner, checks the user's address, then
 * fetches contacts through SendMoneyClient and hands the response to
 * LoadRecentRecipientsAndPayments. OnNavigatedTo loads the footer text from app settings, returns
 * early when send money is disabled, and on the first pass fills the same lists from a calendar
 * response passed in the navigation parameters. Both loads store the full recipient list in
 * _contacts for later lookups and are gated by bGetRecentRecipients, which OnNavigatedTo clears at
 * the end of that pass.
 */
using System;
using System.Collections.Generic;
using Prism.Navigation;
using System.Linq;
using Xamarin.Forms;
using System.Threading.Tasks;
using RalreLia.SendMoney.Models;
using RalreLia.SendMoney.Views;
using RalreLia.ViewModels;
using RalreLia.Consumer;
using Prism.Events;
using RalreLia.AccountServices;
using RalreLia.Settings.Forms.Models;
using Xamarin.CommunityToolkit.ObjectModel;
using RalreLia.Helpers;
using Syncfusion.ListView.XForms;
using RalreLia.SendMoney.Events;
using Enterprise.Client;
using Core.Consumer.P2P.Recipients;
using Core.Consumer.P2P.Payments;

namespace RalreLia.SendMoney.ViewModels
{
    /// <summary>
    /// View Model attached to the <see cref="RalreLia.SendMoney.Views.SendMoneyOverview"/>.
    /// </summary>
    public partial class SendMoneyOverviewViewModel : ViewModelBase
    {
        #region Commands

        /// <summary>
        /// Navigates to the send money Faq.
        /// </summary>
        public AsyncCommand FaqCommand { get; }

        /// <summary>
        /// Navigates to the send money overall Faq.
        /// </summary>
        public AsyncCommand OverallFaqCommand { get; }

        /// <summary>
        /// Navigates to the send money activity.
        /// </summary>
        public AsyncCommand HistoryCommand { get; }

        /// <summary>
        /// Navigates to the Contacts page.
        /// </summary>
        public AsyncCommand ContactsCommand { get; }

        /// <summary>
        /// Navigates to the Add New Contact page.
        /// </summary>
        public AsyncCommand NewContactCommand { get; }

        /// <summary>
        /// Navigates to the Send Money Amount page.
        /// </summary>
        public AsyncCommand SendMoneyCommand { get; }

        /// <summary>
        /// Send Money Retry
        /// </summary>
        public AsyncCommand SendMoneyRetryCommand { get; }

        /// <summary>
        /// Navigates to online from the mask screen.
        /// </summary>
        public AsyncCommand OnlineCommand { get; }

        /// <summary>
        /// Setup SMS.
        /// </summary>
        public AsyncCommand SetupSMSCommand { get; }

        /// <summary>
        /// Navigates to the edit page of the selected contact.
        /// </summary>
        public AsyncCommand<ItemSelectionChangedEventArgs> EditContactCommand { get; }

        /// <summary>
        /// Sends money to the selected contact.
        /// </summary>
        public AsyncCommand<object> SendMoneyToContactCommand { get; }

        #endregion

        #region Set Properties

        /// <summary>
        /// Payment History List View items.
        /// </summary>
        public List<PaymentHistory> PaymentHistories { get => _paymentHistories; set => SetProperty(ref _paymentHistories, value); }

        /// <summary>
        /// Selected item.
        /// </summary>
        public object SelectedItem { set => SetProperty(ref _selectedItem, value); }

        /// <summary>
        /// Flag to determine if we show No Payment Stack.
        /// </summary>
        public bool NoPaymentsStackIsVisible { get => _noPaymentsStackIsVisible; set => SetProperty(ref _noPaymentsStackIsVisible, value); }

        /// <summary>
        /// Flag to determine if we show List View.
        /// </summary>
        public bool ListViewIsVisible => _paymentListViewHeight > 0;

        /// <summary>
        /// Payment History Item Tapped.
        /// </summary>
        public AsyncCommand<ItemSelectionChangedEventArgs> PaymentHistoryCommand { get; }

        /// <summary>
        /// PaymentListView Height.
        /// </summary>
        public double PaymentListViewHeight { set => SetProperty(ref _paymentListViewHeight, value); }

        /// <summary>
        /// Contacts
        /// </summary>
        public List<SendMoneyContacts> ContactsList { get => _contactsList; set => SetProperty(ref _contactsList, value); }

        /// <summary>
        /// Selected item.
        /// </summary>
        public object SelectedContactItem { set => SetProperty(ref _selectedContactItem, value); }

        /// <summary>
        /// Flag to determine if we show No Contacts Stack.
        /// </summary>
        public bool NoContactsStackIsVisible { get => _noContactsStackIsVisible; set => SetProperty(ref _noContactsStackIsVisible, value); }

        /// <summary>
        /// Flag to determine if we show List View.
        /// </summary>
        public bool ContactListViewIsVisible => _contactListViewHeight > 0;

        /// <summary>
        /// ContactListView Height.
        /// </summary>
        public double ContactListViewHeight { set => SetProperty(ref _contactListViewHeight, value); }

        /// <summary>
        /// Flag to determine if we show Something went wrong.
        /// </summary>
        public bool IsRetryVisible { get => _isRetryVisible; set => SetProperty(ref _isRetryVisible, value); }

        /// <summary>
        /// Flag to determine if we show body content.
        /// </summary>
        public bool IsBodyVisible { get => _isBodyVisible; set => SetProperty(ref _isBodyVisible, value); }

        /// <summary>
        /// Message for the error stack.
        /// </summary>
        public new string ErrorMessage { get => _errorMessage; set => SetProperty(ref _errorMessage, value); }

        /// <summary>
        /// Flag to determine if need to show SMS Verification content.
        /// </summary>
        public bool IsSMSVerificationVisible { set => SetProperty(ref _isSMSVerificationVisible, value); }

        /// <summary>
        /// Flag to determine if we need to show Send Money content.
        /// </summary>
        public bool IsSendMoneyVisible { set => SetProperty(ref _isSendMoneyVisible, value); }

        /// <summary>
        /// Send money overview Sms verification message based on data sent from server.
        /// </summary>
        public string SendMoneyOverviewSmsVerificationLine2 { set => SetProperty(ref _sendMoneyOverviewSmsVerificationLine2, value); }

        /// <summary>
        /// Send money overview Sms verification button text based on data sent from the server.
        /// </summary>
        public string SendMoneyOverviewSmsVerificationButtonText { set => SetProperty(ref _sendMoneyOverviewSmsVerificationButtonText, value); }

        /// <summary>
        /// Flag to determine when to show the address missing content.
        /// </summary>
        public bool IsAddressMissingVisible { get => _isAddressMissingVisible; set => SetProperty(ref _isAddressMissingVisible, value); }

        /// <summary>
        /// P2P overview footer text.
        /// </summary>
        public string P2POverviewFooterText { get => _p2POverviewFooterText; set => SetProperty(ref _p2POverviewFooterText, value); }

        #endregion

        #region Data

        private List<PaymentHistory> _paymentHistories;
        private object _selectedItem;
        private bool _noPaymentsStackIsVisible;
        /// <summary>
        /// Holds the payment list height; ListViewIsVisible is true only while it is above zero, so
        /// a height of zero means no recent payments.
        /// </summary>
        private double _paymentListViewHeight;
        private List<SendMoneyContacts> _contactsList;
        private object _selectedContactItem;
        private bool _noContactsStackIsVisible;
        /// <summary>
        /// Holds the contact list height; ContactListViewIsVisible reads it the same way as the
        /// payment list height.
        /// </summary>
        private double _contactListViewHeight;
        private bool _isRetryVisible;
        private bool _isBodyVisible;
        private string _errorMessage;
        private bool _isSMSVerificationVisible;
        private bool _isSendMoneyVisible;
        private string _sendMoneyOverviewSmsVerificationLine2;
        private string _sendMoneyOverviewSmsVerificationButtonText;
        private bool _isAddressMissingVisible;
        private string _p2POverviewFooterText;

        /// <summary>
        /// Full recipient list from the last successful load, including the categories left out of
        /// ContactsList; the edit and send commands search it to recover a recipient Id or object.
        /// </summary>
        private IReadOnlyList<IRecipient> _contacts;

        /// <summary>
        /// Supplies the profile used for the address checks in Initialize and for the user's phone
        /// number passed to the send page.
        /// </summary>
        private readonly RalreLia.AccountServices.UserProfileClient userClient = new RalreLia.AccountServices.UserProfileClient();

        private readonly SendMoneyClient client;

        /// <summary>
        /// Readonly and true, so Initialize opens the spinner at its start and closes it at its
        /// end.
        /// </summary>
        private readonly bool bShowSpinner = true;

        /// <summary>
        /// Starts true and is cleared at the end of OnNavigatedTo, so Initialize and OnNavigatedTo
        /// load recipients only on the first pass.
        /// </summary>
        private bool bGetRecentRecipients = true;
        /// <summary>
        /// While false, LoadRecentRecipientsAndPayments opens and closes its own spinner around the
        /// update.
        /// </summary>
        private bool bRefreshActive;
        #endregion

        #region Constructors

        /// <summary>
        /// Creates a new <see cref="SendMoneyOverviewViewModel"/> object.
        /// </summary>
        /// <param name="navigationService">The navigation service.</param>
        /// <param name="eventAggregator">The event aggregator.</param>
        public SendMoneyOverviewViewModel(
            INavigationService navigationService,
            IEventAggregator eventAggregator)
            : base(navigationService, eventAggregator)
        {
            // Each command navigates by page name built with nameof, so renaming a page type also
            // changes the route used here.
            FaqCommand = new AsyncCommand(async () =>
            {
                await NavigationService.NavigateAsync(nameof(SendMoneyFaq));
            });

            OverallFaqCommand = new AsyncCommand(async () =>
            {
                await NavigationService.NavigateAsync(nameof(OverallFaq));
            });

            HistoryCommand = new AsyncCommand(async () =>
            {
                // A failed navigation puts its exception message, or null when there is none, into
                // ErrorMessage and shows the retry content.
                var navigationResult = await NavigationService.NavigateAsync($"{nameof(SendMoneyHistory)}");
                if (!navigationResult.Success)
                {
                    ErrorMessage = navigationResult.Exception?.Message;
                    IsRetryVisible = true;
                }
            });

            ContactsCommand = new AsyncCommand(async () =>
            {
                // Opens the contacts page in contact-selection mode with an unspecified intent.
                var navigationResult = await NavigationService.NavigateAsync(nameof(ContactsPage), new Prism.Navigation.NavigationParameters
                {
                    { BaseContactsViewModel.NavParamterConstants.GoTo, BaseContactsViewModel.NavParamterConstants.SelectContactVm },
                    { BaseContactsViewModel.NavParamterConstants.Intent, BaseContactsViewModel.NavParamterConstants.Unspecified },
                });

                if (!navigationResult.Success)
                {
                    ErrorMessage = navigationResult.Exception.Message;
                    IsRetryVisible = true;
                }
            });

            NewContactCommand = new AsyncCommand(async () =>
            {
                var navigationResult = await NavigationService.NavigateAsync($"{nameof(AddContact)}");
                if (!navigationResult.Success)
                {
                    ErrorMessage = navigationResult.Exception?.Message;
                    IsRetryVisible = true;
                }
            });

            SendMoneyCommand = new AsyncCommand(async () =>
            {
                // Opens the add contact page with an unspecified contact type, leaving the user to
                // choose one.
                var navigationParameters = new NavigationParameters
                {
                    { AddContactParameterKeys.Type, AddContactParameterKeys.Unspecified },
                };

                await NavigationService.NavigateAsync(nameof(AddContact), navigationParameters);
            });

            SendMoneyRetryCommand = new AsyncCommand(async () =>
            {
                // Navigates to this overview page again rather than reloading data on the current
                // instance.
                await NavigationService.NavigateAsync(nameof(SendMoneyOverview));
            });

            OnlineCommand = new AsyncCommand(async () =>
            {
                // Goes to the home page and selects its Online tab through the HomePageTab
                // parameter.
                await NavigationService.NavigateAsync(
                    nameof(HomePage),
                    new NavigationParameters
                {
                    { Constants.NavParamKey.HomePageTab, Constants.NavParamKey.HomePageTab_Online },
                });
            });

            SetupSMSCommand = new AsyncCommand(async () =>
            {
                await NavigationService.NavigateAsync(nameof(SendMoneyVerifications));
            });

            // Fires on list selection changes; events without an AddedItems list of objects are
            // ignored, and only the first added item is used.
            EditContactCommand = new AsyncCommand<ItemSelectionChangedEventArgs>(
            async obj =>
            {
                if (obj is null || !(obj.AddedItems is List<object> addedItems))
                    return;

                SelectedContactItem = addedItems.FirstOrDefault();
                IReadOnlyList<IRecipient> contacts = _contacts;

                if (_selectedContactItem is SendMoneyContacts contact)
                {
                    // The mapped list item carries no recipient Id here, so the Id is recovered by
                    // matching category, phone, email and both names; it is null when nothing
                    // matches or _contacts was never loaded.
                    var contactId = contacts?.FirstOrDefault(p =>
                        p.Category == contact.RecipientCategory
                        && p.Phone == contact.Phone
                        && p.Email == contact.ContactEmail
                        && p.FirstName == contact.FirstName
                        && p.LastName == contact.LastName)?.Id;

                    // Sends the user's own name, email and phone alongside the contact email,
                    // opens the recipient view in edit mode, and passes the matched Id, which may
                    // be null.
                    var navigationResult = await NavigationService.NavigateAsync(
                        nameof(AddContact),
                        new Prism.Navigation.NavigationParameters
                    {
                        { AddContactParameterKeys.Type, contact.RecipientCategory },
                        { AddContactParameterKeys.FirstName, contact.UserFirstName },
                        { AddContactParameterKeys.LastName, contact.UserLastName },
                        { AddContactParameterKeys.EmailAddress, contact.UserEmail },
                        { AddContactParameterKeys.PhoneNumer, contact.UserPhone },
                        { AddContactParameterKeys.ContactEmailAddress, contact.ContactEmail },
                        { AddContactParameterKeys.ViewRecipentPage, true },
                        { BaseContactsViewModel.NavParamterConstants.Intent, BaseContactsViewModel.NavParamterConstants.EditContact },
                        { nameof(SendMoneyContacts.AvailableChannels), contact.AvailableChannels },
                        { nameof(SendMoneyContacts.Id), contactId },
                    });

                    if (!navigationResult.Success)
                    {
                        ErrorMessage = navigationResult.Exception?.Message;
                        IsRetryVisible = true;
                    }
                }
            });

            // Accepts either a recent recipient or a mapped contact; any other item type does
            // nothing after the selection is stored.
            SendMoneyToContactCommand = new AsyncCommand<object>(
            async obj =>
            {
                SelectedContactItem = obj;
                // Yields once, so the rest of the handler runs as a later continuation after the
                // command call has returned.
                await Task.Yield();

                switch (_selectedContactItem)
                {
                    case P2PRecentRecipient recentRecipient:
                        // A recent recipient is resolved by Id against _contacts; if no recipient
                        // has that Id, nothing is sent and no error is shown.
                        if (_contacts?.FirstOrDefault(p => p.Id == recentRecipient.Id) is IRecipient contact)
                            await SendMoneyToContact(contact);
                        break;
                    case SendMoneyContacts sendMoneyContact:
                        // The contact Id is the phone number, or the contact email when the phone
                        // is null; an empty phone string is still used because ?? only falls back
                        // on null.
                        var contactId = (_selectedContactItem as SendMoneyContacts)?.Phone
                                        ?? (_selectedContactItem as SendMoneyContacts)?.ContactEmail;
                        var navigationParameters = new NavigationParameters
                        {
                            { AddContactParameterKeys.SendMoneyContact, sendMoneyContact },
                            { AddContactParameterKeys.SendMoneyContactId, contactId },
                            { AddContactParameterKeys.UserPhoneNumber, sendMoneyContact.UserPhone },
                        };

                        // Navigate to Send Money page
                        var navigationResult = await NavigationService.NavigateAsync(nameof(SendMoney), navigationParameters);
                        if (!navigationResult.Success)
                        {
                            ErrorMessage = navigationResult.Exception.Message;
                            IsRetryVisible = true;
                        }
                        break;
                }
            });
            // Opens the detail page modally, but only when the first added item is a P2PPayment;
            // any other item type returns without navigating.
            PaymentHistoryCommand = new AsyncCommand<ItemSelectionChangedEventArgs>(
            async obj =>
            {
                if (obj is null || !(obj.AddedItems is List<object> addedItems))
                    return;

                if (!(addedItems.FirstOrDefault() is P2PPayment payment))
                    return;

                var navigationResult = await NavigationService.NavigateAsync(
                    nameof(SendMoneyDetail),
                    new NavigationParameters
                    {
                        { SendMoneyDetailViewModel.SendMoneyType, SendMoneyDetailType.P2PPayment },
                        { P2PPayment.NavigationParameterKey, payment },
                    },
                    useModalNavigation: true);

                if (!navigationResult.Success)
                {
                    ErrorMessage = navigationResult.Exception?.Message;
                    IsRetryVisible = true;
                }
            });

            // Created after the commands; Initialize uses it to fetch the contacts and recent
            // recipients.
            client = new SendMoneyClient();
        }

        #endregion

        #region Task Loading
        /// <summary>
        /// Applies a contacts response only when its status is Success; any other status leaves the
        /// screen unchanged and shows no error. Each list height is the item count times the fixed
        /// item size, e.g. three contacts give three item sizes and a visible list, while zero
        /// gives zero and shows the empty-state stack. The contact height counts every entry in
        /// _contacts, including the two categories left out of ContactsList.
        /// </summary>
        private async void LoadRecentRecipientsAndPayments(P2PContactResponse contactResponse)
        {
            // Load Data
            switch (contactResponse.RequestStatus)
            {
                case (int)EnterpriseResultCode.Success:
                    // Open spinner if not opened.
                    if (!bRefreshActive)
                    {
                        ShowSpinner();
                    }

                    // Stores a list copy of the contacts, or null when the response has none, so
                    // that later lookups work on the loaded set.
                    _contacts = contactResponse.Contacts?.ToList();
                    ContactListViewHeight = (_contacts?.Count ?? 0) * ListViewConstants.P2POverviewContactItemSize;
                    PaymentListViewHeight = (contactResponse.RecentRecipients?.Count ?? 0) * ListViewConstants.P2POverviewContactItemSize;
                    // Heights are assigned before this block is queued, so the visibility flags
                    // computed inside read the new heights; the bound lists themselves are
                    // assigned on the main thread.
                    Device.BeginInvokeOnMainThread(() =>
                    {
                        // Update Payments View
                        NoPaymentsStackIsVisible = !ListViewIsVisible;
                        // PaymentHistories becomes null when the response has no recent
                        // recipients, while ContactsList falls back to an empty list.
                        PaymentHistories = contactResponse.RecentRecipients?.Select(
                        p => new PaymentHistory(p, OrderedListViewConstants.P2POverview)).ToList();

                        // Update Contacts View
                        NoContactsStackIsVisible = !ContactListViewIsVisible;
                        ContactsList = _contacts?.Where(
                        p => p.Category != RecipientCategory.WellsFargo
                        && p.Category != RecipientCategory.StFargo).Select(RecipientExtensions.MapToClient).ToList() ?? new List<SendMoneyContacts>();
                    });

                    // Close spinner if not active.
                    if (!bRefreshActive)
                    {
                        bRefreshActive = false;
                        KillSpinner();
                    }
                    break;
                default:
                    break;
            }
        }
        #endregion

        #region LoadRecentRecipients
        /// <inheritdoc />
        public override async void Initialize(INavigationParameters parameters)
        {
            // Runs before the view model is otherwise set up, with the spinner shown right after
            // so it covers the address check and the fetch.
            base.Initialize(parameters);

            if (bShowSpinner)
                ShowSpinner();

            // Shows the address-missing content early when the profile is absent or HasAddress is
            // not true, before the server check runs.
            if (userClient.UserProfile?.HasAddress != true)
                IsAddressMissingVisible = true;

            // Load Contacts
            try
            {
                if (bGetRecentRecipients)
                {
                    // The server-side address check must succeed before contacts are fetched; on
                    // failure the lists stay empty and the address-missing content is shown.
                    var checkAddressResult = await userClient.IsUserAddressValidAsync();
                    if (checkAddressResult.Success)
                    {
                        var response = await client.GetNewP2PContactsAsync();
                        // The load method is async void and is not awaited, but it has no awaits
                        // of its own, so it finishes before the spinner is closed below.
                        LoadRecentRecipientsAndPayments(response);
                    }
                    else
                        IsAddressMissingVisible = true;
                }
            }
            catch (Exception ex)
            {
                // Sets the base class ErrorMessage, which this class hides with its own new
                // ErrorMessage property, so bindings to this view model's ErrorMessage do not see
                // this text.
                base.ErrorMessage = ex.Message;
                IsRetryVisible = true;
            }

            // Close the spinner.
            if (bShowSpinner)
                KillSpinner();
        }
        #endregion

        #region Navigation
        /// <inheritdoc />
        public override async void OnNavigatedTo(INavigationParameters parameters)
        {
            // Runs on every arrival at the page, unlike the recipient loading below, which happens
            // only on the first pass.
            base.OnNavigatedTo(parameters);

            RaisePropertyChanged();
            await LoadAppSettings();

            // The footer text is fetched only while it is still null; a parse failure sets it to
            // an empty string, which stops later fetches, whereas a settings object of another
            // type leaves it null and it is fetched again.
            if (_p2POverviewFooterText == null)
                await AppSettingsClient.GetSettingsForTypeAt(Setting.APP_SETTINGS_SEND_MONEY, settings =>
                {
                    try
                    {
                        var settingsObj = SettingsItem.ParseSettings(typeof(SendMoney.Models.SendMoneyOverviewSettings), settings);
                        if (settingsObj is SendMoney.Models.SendMoneyOverviewSettings sendMoneyOverviewSettings)
                        {
                            P2POverviewFooterText = sendMoneyOverviewSettings.SendMoneyOverviewSmsFooterText;
                        }
                    }
                    catch
                    {
                        P2POverviewFooterText = "";
                    }
                });

            // When send money is disabled, the body, retry and send content are hidden and the
            // method returns before the notification and recipient handling, so
            // bGetRecentRecipients stays true for a later visit.
            if (!SendMoneySettings.EnableSendMoney)
            {
                IsSendMoneyVisible = false;
                ErrorMessage = "";
                IsRetryVisible = false;
                IsBodyVisible = false;
                return;
            }

            // When the page is opened from a notification, that notification is revoked and
            // awaited before any list is filled.
            if (parameters.ContainsKey(Constants.NavParamKey.NotificationId))
            {
                var notificationId = parameters.GetValue<string>(Constants.NavParamKey.NotificationId);
                var notificationRequest = new MemberNotificationRequest
                {
                    NotificationId = notificationId,
                };
                Task notificationTask = NotificationsClient.RevokeMemberNotification(notificationRequest);
                await notificationTask;
            }

            if (bGetRecentRecipients)
            {
                // On the first pass the lists come from a calendar response in the navigation
                // parameters; a missing response or a non-success status hides the body and shows
                // retry with an empty message.
                if (parameters.ContainsKey(Constants.NavParamKey.CalendarResponse))
                {
                    var response = parameters.GetValue<IP2PCalendar>(Constants.NavParamKey.CalendarResponse);
                    if (response.RequestStatus == (int)EnterpriseResultCode.Success)
                    {
                        // These assignments run directly rather than through
                        // BeginInvokeOnMainThread, relying on OnNavigatedTo being called on the UI
                        // thread.
                        _contacts = response.Contacts.ToList();
                        ContactListViewHeight = _contacts.Count * ListViewConstants.P2POverviewContactItemSize;
                        PaymentListViewHeight = response.RecentRecipients.Count * ListViewConstants.P2POverviewContactItemSize;

                        // Update the Payments.
                        NoPaymentsStackIsVisible = !ListViewIsVisible;
                        PaymentHistories = response.RecentRecipients?.Select(
                        p => new PaymentHistory(p, OrderedListViewConstants.P2POverview)).ToList();

                        // Update the Contacts.
                        NoContactsStackIsVisible = !ContactListViewIsVisible;
                        ContactsList = _contacts?.Where(
                        p => p.Category != RecipientCategory.WellsFargo
                        && p.Category != RecipientCategory.StFargo).Select(RecipientExtensions.MapToClient).ToList() ?? new List<SendMoneyContacts>();
                    }
                    else
                    {
                        // Something went wrong with the retrieval of payment history
                        ErrorMessage = "";
                        IsRetryVisible = true;
                        IsBodyVisible = false;
                    }
                }
                else
                {
                    // Something went wrong to get to this screen
                    ErrorMessage = "";
                    IsRetryVisible = true;
                    IsBodyVisible = false;
                }
            }

            // Cleared after the first pass whatever its outcome, so later navigations keep the
            // lists already shown and no longer show retry for a missing calendar response.
            bGetRecentRecipients = false;
        }
        #endregion

        #region Destroy
        /// <inheritdoc />
        public override void Destroy()
        {
            base.Destroy();
        }
        #endregion

        #region Spinner

        /// <summary>
        /// Does nothing when no dialog instance exists, and hides the loading dialog only while one
        /// is showing, so repeated calls are harmless.
        /// </summary>
        private void KillSpinner()
        {
            if (UserDialogs.Instance == null)
                return;

            if (UserDialogs.Instance.IsShowing)
                UserDialogs.Instance.HideLoading();
        }

        /// <summary>
        /// Add a wait dialog.
        /// </summary>
        private void ShowSpinner()
        {
            // Skips showing when a dialog is already up, so the calls from Initialize and
            // LoadRecentRecipientsAndPayments do not stack loading dialogs.
            if (UserDialogs.Instance == null)
                return;

            if (UserDialogs.Instance.IsShowing)
                return;

            UserDialogs.Instance.ShowLoading();
        }

        #endregion

        #region Helper Methods
        /// <summary>
        /// Opens the send page for a resolved recipient, passing its category, the recipient
        /// object, its Id as the contact Id and the user's phone number from the profile.
        /// </summary>
        private async Task SendMoneyToContact(IRecipient recipient)
        {
            var navigationParameters = new NavigationParameters
            {
                { AddContactParameterKeys.Type, recipient.Category },
                { AddContactParameterKeys.Recipient, recipient },
                { AddContactParameterKeys.SendMoneyContactId, recipient.Id },
                { AddContactParameterKeys.UserPhoneNumber, userClient.UserProfile.Phone },
            };

            // Navigate to Send Money page
            var navigationResult = await NavigationService.NavigateAsync(nameof(SendMoney), navigationParameters);
            // A failed navigation puts its exception message into ErrorMessage and shows the retry
            // content, as the commands do.
            if (!navigationResult.Success)
            {
                ErrorMessage = navigationResult.Exception.Message;
                IsRetryVisible = true;
            }
        }
        #endregion
    }
}
