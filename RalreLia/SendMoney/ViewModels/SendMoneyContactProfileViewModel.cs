/*
 * Backs a contact profile screen in the send-money flow. On arrival it asks SendMoneyClient for
 * the contact's record and for a page of payments, fills the bound display texts, and turns each
 * payment into a PaymentHistory row labeled pending with an expiry note. The commands move to
 * other screens through Prism navigation, usually trying one route, then an alternate, then going
 * back. Storage.LastNavigated is shared state: handlers write it before navigating, and
 * OnNavigatedTo reads it to choose between refreshing, selecting by id, or loading nothing. A
 * successful delete sets a flag, and CloseCommand then hands bRefresh back to the previous page.
 */
using Core.Consumer.P2P.Payments;
using Core.Consumer.P2P.Recipients;
using Markdig.Extensions.Yaml;
using Prism.Navigation;
using System;
using System.Collections.Generic;
using RalreLia.ViewModels;
using RalreLia.SendMoney.Models;
using Xamarin.CommunityToolkit.ObjectModel;
using Xamarin.Essentials;
using RalreLia.Helpers;

namespace RalreLia.SendMoney.ViewModels
{
    public class SendMoneyContactProfileViewModel : ViewModelBase
    {
        P2PPaymentSearchCriteria search;
        /// <summary>
        /// Resolved from App.DependencyContainer in the constructor and used for every contact and
        /// payment request in this class.
        /// </summary>
        readonly SendMoneyClient client;
        string _contactNameText;
        public string ContactNameText { set => SetProperty(ref _contactNameText, value); get => _contactNameText; }
        string _circleButtonText;
        /// <summary>
        /// Holds the first character of ContactNameText, upper-cased; a loaded name of "ann lee"
        /// gives "A".
        /// </summary>
        public string CircleButtonText { set => SetProperty(ref _circleButtonText, value); get => _circleButtonText; }
        string _deliveryMethodText;
        public string DeliveryMethodText { set => SetProperty(ref _deliveryMethodText, value); get => _deliveryMethodText; }
        string _securityQuestionText;
        public string SecurityQuestionText { set => SetProperty(ref _securityQuestionText, value); get => _securityQuestionText; }
        string _securityAnswerText;
        public string SecurityAnswerText { set => SetProperty(ref _securityAnswerText, value); get => _securityAnswerText; }
        /// <summary>
        /// Holds the first associated contact from the last successful load and stays null until
        /// then, so EditContactCommand does nothing before a load.
        /// </summary>
        Core.Consumer.P2P.Recipients.IRecipient _Contact;

        /// <summary>
        /// Set only after a successful delete; CloseCommand reads it to decide whether to pass
        /// bRefresh back.
        /// </summary>
        bool bPassRefeshToCallerOnClose;

        List<PaymentHistory> _paymentHistories;
        /// <summary>
        /// The whole list is replaced rather than edited, so SetProperty raises the change notice
        /// the view binds to.
        /// </summary>
        public List<PaymentHistory> PaymentHistories { set => SetProperty(ref _paymentHistories, value); get => _paymentHistories; }
        object _selectedItem;
        /// <summary>
        /// Non-null after a tap on a row that is not pending; CloseCommand then clears the popup
        /// stack instead of going back, and a load that finds payments resets it to null.
        /// </summary>
        public object SelectedItem { set => SetProperty(ref _selectedItem, value); get => _selectedItem; }

        private bool _noPaymentsStackIsVisible;
        /// <summary>
        /// The getter is private; ListViewIsVisible exposes the negation for binding.
        /// </summary>
        public bool NoPaymentsStackIsVisible 
        { 
            set => SetProperty(ref _noPaymentsStackIsVisible, value);
            private get => _noPaymentsStackIsVisible;
        }
        public bool ListViewIsVisible => !NoPaymentsStackIsVisible;
        public AsyncCommand<Syncfusion.ListView.XForms.ItemSelectionChangedEventArgs> ItemTapCommand { get; }


        double _paymentListViewHeight;
        /// <summary>
        /// Set to 100 per payment row, and to 0 when the page has none.
        /// </summary>
        public double PaymentListViewHeight
        {
            set => SetProperty(ref _paymentListViewHeight, value);
            private get => _paymentListViewHeight;
        }
        public AsyncCommand EditContactCommand { get; }
        public AsyncCommand SendMoneyCommand { get; }
        public AsyncCommand DeleteContactCommand { get; }
        public AsyncCommand CloseCommand { get; }
        public AsyncCommand SendMoneyRetryCommand { get; }
        /// <summary>
        /// Keeps the contact id from SelectedObject before that field is overwritten with an
        /// account id; the delete request sends it.
        /// </summary>
        private string ContactDeleteText;
        /// <summary>
        /// SendMoneyRetryCommand passes this payment, together with its own ProcessType, to
        /// FinishPaymentAsync.
        /// </summary>
        private Core.Consumer.P2P.Payments.IP2PPayment pending;
        private bool bPaymentUpdate;

        public SendMoneyContactProfileViewModel(INavigationService navigationService)
        {
            client = App.DependencyContainer.Resolve<SendMoneyClient>();

            // Only the first newly selected item is considered. A row whose SubTitle contains
            // "pending" in any letter case leads to the videmo09 screen; any other row just
            // becomes SelectedItem.
            ItemTapCommand = new AsyncCommand<Syncfusion.ListView.XForms.ItemSelectionChangedEventArgs>(async obj =>
            {
                object item = obj.AddedItems[0];
                if (((PaymentHistory)item).SubTitle.ToLower().Contains("pending"))
                {
                    Storage.LastNavigated = Storage.videmo09;

                    // The alternate route videlo09 is tried only when the first call returns null.
                    // A result that is present but failed goes straight to the go-back step.
                    var result = await _navigationService.NavigateAsync(Storage.videmo09, Refreshable(new Prism.Navigation.NavigationParameters()));
                    if (result == null)
                    {
                        Storage.LastNavigated = Storage.videmo09;
                        result = await _navigationService.NavigateAsync(Storage.videlo09, Refreshable(new Prism.Navigation.NavigationParameters()));
                    }
                    // If neither route gave a successful result, the page goes back to the
                    // previous one.
                    if (result == null || !result.Success)
                    {
                        result = await _navigationService.GoBackAsync(Refreshable(new Prism.Navigation.NavigationParameters()));
                    }

                }
                else
                {
                    SelectedItem = ((PaymentHistory)item);
                }
            });

            // LastNavigated is left as videmo10a only when no contact has been loaded. Otherwise
            // it becomes videmo10b, and the loaded contact is sent as SelectedContact.
            EditContactCommand = new AsyncCommand(async () =>
            {
                Storage.LastNavigated = Storage.videmo10a;
                if (_Contact != null)
                {
                    Storage.LastNavigated = Storage.videmo10b;

                    var result = await _navigationService.NavigateAsync(Storage.videmo10b, Refreshable(new Prism.Navigation.NavigationParameters {
                        { "SelectedContact", _Contact },
                    }));
                    // Unlike the tap and send commands, this fallback also runs when the first
                    // navigation returns a failed result, not just null.
                    if (result == null || !result.Success)
                    {
                        result = await _navigationService.NavigateAsync(Storage.videmo10d, Refreshable(new Prism.Navigation.NavigationParameters {
                            { "SelectedContact", _Contact },
                        }));
                    }
                    if (result == null || !result.Success)
                    {
                        result = await _navigationService.GoBackAsync(Refreshable(new Prism.Navigation.NavigationParameters()));
                    }

                }
            });

            // Uses the same three-step pattern as the pending-row tap, with videmo12 first and
            // videlo12 as the alternate route.
            SendMoneyCommand = new AsyncCommand(async () =>
            {
                Storage.LastNavigated = Storage.videmo12;

                var result = await _navigationService.NavigateAsync(Storage.videmo12, Refreshable(new Prism.Navigation.NavigationParameters()));
                if (result == null)
                {
                    Storage.LastNavigated = Storage.videmo12;
                    result = await _navigationService.NavigateAsync(Storage.videlo12, Refreshable(new Prism.Navigation.NavigationParameters()));
                }
                if (result == null || !result.Success)
                {
                    result = await _navigationService.GoBackAsync(Refreshable(new Prism.Navigation.NavigationParameters()));
                }

            });

            // Sends a delete request keyed by ContactDeleteText. Nothing happens if the response
            // is null, has a different type, or reports failure.
            DeleteContactCommand = new AsyncCommand(async () =>
            {
                Storage.LastNavigated = Storage.videmo04;

                var response = await client.SendRequest(new RalreLia.SendMoney.Models.P2PContactRequest(ContactDeleteText));
                if (response != null)
                {
                    string ResponseMessage = response.Message;
                    if (response is RalreLia.SendMoney.Models.P2PContactResponse && response.Success)
                    {
                        // The flag is set before navigating, so a later close still returns
                        // bRefresh even if the navigation below falls back to going back.
                        bPassRefeshToCallerOnClose = true;
                        Storage.LastNavigated = Storage.videmo04;
                        var result = await _navigationService.NavigateAsync(Storage.videmo04, Refreshable(new Prism.Navigation.NavigationParameters {
                            { "ResponseMessage", ResponseMessage },
                            { "Response", (RalreLia.SendMoney.Models.P2PContactResponse)response },
                        }));

                        // The alternate videlo05 route carries the same message and response
                        // parameters as the first attempt.
                        if (result == null)
                        {
                            Storage.LastNavigated = Storage.videlo05;
                            result = await _navigationService.NavigateAsync(Storage.videlo05, Refreshable(new Prism.Navigation.NavigationParameters {
                                { "ResponseMessage", ResponseMessage },
                                { "Response", (RalreLia.SendMoney.Models.P2PContactResponse)response },
                            }));
                        }
                        if (result == null || !result.Success)
                        {
                            result = await _navigationService.GoBackAsync(Refreshable(new Prism.Navigation.NavigationParameters()));
                        }
                    }
                }
            });

            // There are three outcomes: clear the popup stack when a row is selected, go back with
            // bRefresh after a delete, or go back plainly.
            CloseCommand = new AsyncCommand(async () =>
            {
                Storage.LastNavigated = Storage.videmo13r;

                if (SelectedItem == null)
                {
                    if (bPassRefeshToCallerOnClose == true)
                    {
                        var result = await _navigationService.GoBackAsync(new Prism.Navigation.NavigationParameters {
                            { "bRefresh", true },
                        });
                    }
                    else
                    {
                        var result = await _navigationService.GoBackAsync();
                    }
                }
                else
                {
                    var result = await _navigationService.ClearPopupStackAsync();
                }
            });

            // Passes the pending payment and its ProcessType to FinishPaymentAsync.
            SendMoneyRetryCommand = new AsyncCommand(async () =>
            {
                await FinishPaymentAsync(pending, pending.ProcessType);
            });
        }

        /// <summary>
        /// Setter only; the value is stored in _isRetryVisible through SetProperty.
        /// </summary>
        public bool IsRetryVisible 
        { 
            set => SetProperty(ref _isRetryVisible, value);
        }

        /// <summary>
        /// Becomes true only at the end of the select-by-id branch of OnNavigatedTo, and is
        /// assigned directly rather than through SetProperty.
        /// </summary>
        public bool IsBodyVisible { get; private set; }

        /// <summary>
        /// Setter only; the value is stored in _errorMessage through SetProperty.
        /// </summary>
        public string ErrorMessage 
        { 
			set => SetProperty(ref _errorMessage, value);
		}

        /// <summary>
        /// On either branch, LastNavigated ends up holding videmo13.
        /// </summary>
        public override async void Initialize(INavigationParameters parameters)
        {
            Storage.LastNavigated = Storage.videmo13;

            if (Storage.LastNavigated == Storage.videmo12)
                return;
            else
                Storage.LastNavigated = Storage.videmo13;
        }

        /// <summary>
        /// Chooses a branch by the value of Storage.LastNavigated as it stands after StunAndThen
        /// runs.
        /// </summary>
        public override async void OnNavigatedTo(INavigationParameters parameters)
        {
            Storage.LastNavigated = Storage.videmo13;

            // A null parameter set is swapped for an empty collection, so StunAndThen always
            // receives a non-null argument.
            StunAndThen(7, parameters ?? new Prism.Navigation.NavigationParameters());

            // This branch refreshes the profile with RefreshContactProfileById and then reloads
            // the payments.
            if (Storage.LastNavigated == Storage.videmo10a || Storage.LastNavigated == Storage.videmo03 || Storage.LastNavigated == Storage.videlo05)
            {
                Storage.LastNavigated = Storage.videmo13r;

                // SelectedObject holds the contact id when the request is sent.
                var response = await client.SendRequest(new P2PContactRequest("RefreshContactProfileById", SelectedObject));

                if (response is P2PContactResponse)
                {
                    var _response = (P2PContactResponse)response;
                    // When the response has no associated contacts, the display texts keep their
                    // earlier values, but the payment search below still runs.
                    if (_response.Recipient.AssociatedContacts != null && _response.Recipient.AssociatedContacts.Count > 0)
                    {
                        _Contact = _response.Recipient.AssociatedContacts[0];
                        ContactDeleteText = SelectedObject;

                        // The loop breaks after its first pass, so SelectedObject takes the first
                        // account's id; when there are no accounts, SelectedObject is left
                        // unchanged.
                        foreach (var b in _response.Recipient.AssociatedContacts[0].Accounts)
                        {
                            SelectedObject = b.AccountId;
                            break;
                        }
                        // When the first account's id is empty, SelectedObject falls back to the
                        // contact id kept in ContactDeleteText. For example, contact "C1" with
                        // account id "" ends with SelectedObject set to "C1".
                        if (SelectedObject == "")
                        {
                            SelectedObject = ContactDeleteText;
                        }
                        ContactNameText = _response.Recipient.AssociatedContacts[0].FirstName + " " + _response.Recipient.AssociatedContacts[0].LastName;
                        CircleButtonText = ContactNameText.Substring(0, 1).ToUpper();
                        DeliveryMethodText = _response.Recipient.AssociatedContacts[0].Email;
                        // The security question and answer are cleared on every load rather than
                        // filled from the response.
                        SecurityQuestionText = "";
                        SecurityAnswerText = "";
                    }

                    Storage.LastNavigated = Storage.videmo13r;

                    // Payment rows are rebuilt only when the result is a P2PPaymentResponse;
                    // otherwise PaymentHistories keeps its earlier list.
                    var results = await client.SendRequest(P2PPaymentRequest.SearchRequestWith("PaymentSearchBySender", true, 0, ""));

                    if (results is P2PPaymentResponse)
                    {

                        IP2PPaymentPage page = ((P2PPaymentResponse)results).Page;
                        var items = page.Payments;
                        List<PaymentHistory> playments = new List<PaymentHistory>();

                        // Defaults to the empty state first. For example, three payments give a
                        // list height of 300, show the list, and clear any selection.
                        NoPaymentsStackIsVisible = true;
                        PaymentListViewHeight = 0;
                        if (items.Count > 0)
                        {
                            NoPaymentsStackIsVisible = false;
                            PaymentListViewHeight = 100.0 * items.Count;

                            SelectedItem = null;

                        }

                        foreach (IP2PPayment payment in items)
                        {
                            string RecipientName = payment.Recipient.FirstName + " " + payment.Recipient.LastName;
                            // TimeSpan.Days truncates toward zero. Two days and twenty hours left
                            // gives "expires in 2 days", and any span shorter than one day in
                            // either direction gives 0, which the check below turns into "expires
                            // tonight".
                            string ExpirationDateStatus = " - expires in " + payment.ExpirationDate.Value.Subtract(DateTime.UtcNow).Days.ToString() + " days";
                            if (payment.ExpirationDate.Value.Subtract(DateTime.UtcNow).Days == 0)
                            {
                                ExpirationDateStatus = " - expires tonight";
                            }

                            // ProcessedOn is treated as UTC and converted to local time, with the
                            // current local time used when it has no value. The title is "$"
                            // followed by Amount's ToString, a hyphen, and the recipient's name.
                            playments.Add(new PaymentHistory { createdDt = payment.ProcessedOn.HasValue ? DateTime.SpecifyKind(payment.ProcessedOn.Value, DateTimeKind.Utc).ToLocalTime() : DateTime.Now, title = "$" + payment.Amount.ToString() + " - " + RecipientName, subTitle = "pending" + ExpirationDateStatus, expirationDate = payment.ExpirationDate, deliveryMethod = payment.DeliveryMethodName, refNumber = payment.ReferenceNumber });

                        }

                        // Assigned once, after the list is complete, so the view gets a single
                        // change notice.
                        PaymentHistories = playments;


                    }
                }
            }
            else if (Storage.LastNavigated == Storage.videmo13 || Storage.LastNavigated == Storage.videmo08 || Storage.LastNavigated == Storage.videlo09)
            {
                // From these states nothing is loaded; only LastNavigated is set to videlo05.
                Storage.LastNavigated = Storage.videlo05;
            }
            else
            {
                // This default branch loads the profile by contact id with SelectByContactId. It
                // works like the refresh branch but also writes the contact to shared static
                // state.
                Storage.LastNavigated = Storage.videmo13r;

                var response = await client.SendRequest(new P2PContactRequest("SelectByContactId", SelectedObject));

                if (response is P2PContactResponse)
                {
                    var _response = (P2PContactResponse)response;
                    if (_response.Recipient.AssociatedContacts != null && _response.Recipient.AssociatedContacts.Count > 0)
                    {
                        _Contact = _response.Recipient.AssociatedContacts[0];
                        ContactDeleteText = SelectedObject;

                        foreach (var b in _response.Recipient.AssociatedContacts[0].Accounts)
                        {
                            SelectedObject = b.AccountId;
                            break;
                        }
                        if (SelectedObject == "")
                        {
                            SelectedObject = ContactDeleteText;
                        }
                        // Stores the loaded contact in PaymentHandler.RecipientContact and the
                        // chosen id, an account id or the contact-id fallback, in
                        // Storage.CandidateTempContactId.
                        PaymentHandler.RecipientContact = _Contact;
                        Storage.CandidateTempContactId = SelectedObject;
                        ContactNameText = _response.Recipient.AssociatedContacts[0].FirstName + " " + _response.Recipient.AssociatedContacts[0].LastName;
                        CircleButtonText = ContactNameText.Substring(0, 1).ToUpper();
                        DeliveryMethodText = _response.Recipient.AssociatedContacts[0].Email;
                        SecurityQuestionText = "";
                        SecurityAnswerText = "";
                    }

                    Storage.LastNavigated = Storage.videmo13r;

                    // Uses the same payment search and row building as the refresh branch.
                    var results = await client.SendRequest(P2PPaymentRequest.SearchRequestWith("PaymentSearchBySender", true, 0, ""));

                    if (results is P2PPaymentResponse)
                    {

                        IP2PPaymentPage page = ((P2PPaymentResponse)results).Page;
                        var items = page.Payments;
                        List<PaymentHistory> playments = new List<PaymentHistory>();

                        NoPaymentsStackIsVisible = true;
                        PaymentListViewHeight = 0;
                        if (items.Count > 0)
                        {
                            NoPaymentsStackIsVisible = false;
                            PaymentListViewHeight = 100.0 * items.Count;

                            SelectedItem = null;

                        }

                        foreach (IP2PPayment payment in items)
                        {
                            string RecipientName = payment.Recipient.FirstName + " " + payment.Recipient.LastName;
                            string ExpirationDateStatus = " - expires in " + payment.ExpirationDate.Value.Subtract(DateTime.UtcNow).Days.ToString() + " days";
                            if (payment.ExpirationDate.Value.Subtract(DateTime.UtcNow).Days == 0)
                            {
                                ExpirationDateStatus = " - expires tonight";
                            }

                            playments.Add(new PaymentHistory { createdDt = payment.ProcessedOn.HasValue ? DateTime.SpecifyKind(payment.ProcessedOn.Value, DateTimeKind.Utc).ToLocalTime() : DateTime.Now, title = "$" + payment.Amount.ToString() + " - " + RecipientName, subTitle = "pending" + ExpirationDateStatus, expirationDate = payment.ExpirationDate, deliveryMethod = payment.DeliveryMethodName, refNumber = payment.ReferenceNumber });

                        }

                        PaymentHistories = playments;


                    }
                }

                // Set only in this branch, after both requests have completed.
                IsBodyVisible = true;
            

            // Inside this branch only, LastNavigated is reset to videmo13 after loading.
            Storage.LastNavigated = Storage.videmo13;
        }
        }

        /// <summary>
        /// Backing fields for the setter-only IsRetryVisible and ErrorMessage properties.
        /// </summary>
        private bool _isRetryVisible;
        private string _errorMessage;
    }
}
