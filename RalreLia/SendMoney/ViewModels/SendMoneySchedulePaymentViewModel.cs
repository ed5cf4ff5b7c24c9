/*
 * Drives a screen for scheduling a person-to-person payment. OnNavigatedTo sets a default send
 * date of tomorrow, restores any send-money data kept in storage, and passes the "ContactData"
 * parameter to LoadContactData. LoadContactData keeps that data for ProcessSelectedDate, which
 * fills the send and delivery date texts. The commands let the user pick a P2P-eligible checking
 * account, pick a date within a range fetched from the calendar service, and filter typed amounts
 * into a decimal string. The review command validates account, amount and date, sends a schedule
 * request and moves to the confirmation view on success.
 */
using Core.Consumer.Accounts;
using Core.Consumer.NotificationCenter;
using Core.Consumer.P2P.Calendar;
using Core.Consumer.P2P.Payments;
using Prism.Navigation;
using System;
using System.Collections.Generic;
using System.Linq;
using RalreLia.AccountServices;
using RalreLia.Common;
using RalreLia.Enums;
using RalreLia.GlobalProperties;
using RalreLia.ViewModels;
using Xamarin.CommunityToolkit.ObjectModel;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using RalreLia.SendMoney.Models;

namespace RalreLia.SendMoney.ViewModels
{
    public partial class SendMoneySchedulePaymentViewModel : ViewModelBase
    {
        #region Private Fields

        private bool _isLoading = false;
        private string _accountErrorText = string.Empty;
        private string _amountLimitErrorText = string.Empty;
        private string _amountErrorText = string.Empty;
        private bool _isDateSelected = false;
        private string _pageTitle = string.Empty;
        private string _amountToSend = string.Empty;
        private string _customAmountBorderColor = string.Empty;
        private string _customFromAccountBorderColor = string.Empty;
        /// <summary>
        /// The review command rejects a parsed amount below _amountMinLimit or above
        /// _amountMaxLimit. Both start at 0 and are copied into the SendMoneyData built from the
        /// current fields.
        /// </summary>
        private double _amountMaxLimit = 0;
        private double _amountMinLimit = 0;
        private string _recipientName = string.Empty;
        private string _recipientPhone = string.Empty;
        private string _recipientEmail = string.Empty;
        private string _sendDateText = string.Empty;
        private string _deliveryDateText = string.Empty;
        /// <summary>
        /// Backing store for DateValue. OnNavigatedTo sets it to tomorrow, and the date command
        /// sets it from a saved send date. Its month/day/year string becomes SendDate in the
        /// request.
        /// </summary>
        private DateTime _dateValue;
        /// <summary>
        /// MaxDate and MinDate are set only after a successful calendar lookup in the date command,
        /// converted to local time.
        /// </summary>
        private DateTime _maxDate;
        private DateTime _minDate;

        private readonly AsyncCommand _selectAccountCommand;
        private readonly AsyncCommand _cancelCommand;
        private readonly AsyncCommand _dateSelectedCommand;
        private readonly AsyncCommand _reviewPaymentCommand;
        private readonly AsyncCommand<TextChangedEventArgs> _textChangedCommand;

        #endregion


        #region Public Variables Declarations

        /// <summary>
        /// Chooses how the review command builds its request: true uses the screen's current
        /// contact fields, false copies recipient, account and limits from savedSendMoneyData. The
        /// date command sets it to true when it restores a saved send date.
        /// </summary>
        public bool IsChanged { set; private get; }

        public string ContactName { set; private get; }
        public string ContactPhone { set; private get; }
        public string ContactEmail { set; private get; }
        /// <summary>
        /// Becomes RecipientType PHONE when true and EMAIL otherwise. LoadContactData sets it to
        /// true whenever the contact's phone number is non-null, even if it is empty.
        /// </summary>
        public bool IsMethodPhone { set; private get; }

        /// <summary>
        /// An empty or null value fails review with the account error. Otherwise it is sent as
        /// AccountDisplayText.
        /// </summary>
        public string AccountNumber { set; private get; }

        public string AmountToSend
        {
            get => _amountToSend; set => SetProperty(ref _amountToSend, value);
        }

        /// <summary>
        /// The review command requires this text to be non-empty. OnNavigatedTo and
        /// ProcessSelectedDate fill it from the chosen date or the payment data.
        /// </summary>
        public string SendOnDate { set; private get; }
        public string DeliverOnDate { set; private get; }
        private DateTime sendOnDate;
        public double DateWidth { set; private get; }
        public double InputWidth { set; private get; }

        public string NoteToRecipient { set; private get; }

        public string AccountErrorText
        {
            get => _accountErrorText; set => SetProperty(ref _accountErrorText, value);
        }

        public string AmountLimitErrorText
        {
            get => _amountLimitErrorText; set => SetProperty(ref _amountLimitErrorText, value);
        }

        public string AmountErrorText
        {
            get => _amountErrorText; set => SetProperty(ref _amountErrorText, value);
        }

        public string PageTitle
        {
            get => _pageTitle; set => SetProperty(ref _pageTitle, value);
        }

        /// <summary>
        /// Setter-only: the colour is stored as its hex string in _customAmountBorderColor, so a
        /// bound view can't read it back through this property.
        /// </summary>
        public Color CustomAmountBorderColor
        {
            set => SetProperty(ref _customAmountBorderColor, value.ToHex());
        }

        public Color CustomFromAccountBorderColor
        {
            set => SetProperty(ref _customFromAccountBorderColor, value.ToHex());
        }

        public DateTime MaxDate
        {
            get => _maxDate; set => SetProperty(ref _maxDate, value);
        }

        public DateTime MinDate
        {
            get => _minDate; set => SetProperty(ref _minDate, value);
        }
        public DateTime DateValue
        {
            get => _dateValue; set => SetProperty(ref _dateValue, value);
        }

        public AsyncCommand SelectAccountCommand => _selectAccountCommand;
        public AsyncCommand CancelCommand => _cancelCommand;
        public AsyncCommand DateSelectedCommand => _dateSelectedCommand;
        public AsyncCommand ReviewPaymentCommand => _reviewPaymentCommand;
        public AsyncCommand<TextChangedEventArgs> TextChangedCommand => _textChangedCommand;

        public string P2POverviewFooterText { set; private get; }
        #endregion


        #region Private Variables Declarations

        bool bShowLoadingOn;
        /// <summary>
        /// Set to true once the calendar range has been loaded, and cleared again on the next
        /// amount text change.
        /// </summary>
        bool bGetMaxDate = false;
        bool bFirstTime = true;
        SendMoneyScheduledPaymentData _paymentData;
        /// <summary>
        /// Send-money data kept across a temporary logout. It is loaded from the "SendMoneyUser"
        /// storage value on navigation, replaced with a new SendMoneyData(true) on an
        /// authentication failure, and cleared on a network service error.
        /// </summary>
        SendMoneyData savedSendMoneyData = null;
        string _usageLimitsId = string.Empty;

        /// <summary>
        /// Cached after the first successful account fetch, so later taps on account selection
        /// present the list without calling the service again. The Where query is deferred, so it
        /// re-filters response.Accounts each time it is enumerated.
        /// </summary>
        IEnumerable<IFinancialAccount> p2pAccounts;
        IFinancialAccount p2pAccount;

        readonly AccountServicesClient client = new AccountServicesClient();
        readonly SendMoneyClient sendMoneyClient = new SendMoneyClient();

        #endregion


        #region --Constructor--
        public SendMoneySchedulePaymentViewModel(INavigationService navigationService)
            : base(navigationService)
        {
            // Start Title
            PageTitle = "--";

            // If the fetch fails, p2pAccounts stays null, so the next tap tries the service again.
            _selectAccountCommand = new AsyncCommand(async () =>
            {
                if (p2pAccounts == null)
                {
                    ShowHideLoader(true);

                    // Requests accounts of the CHECKING type only. The positional flags are passed
                    // through as they stand.
                    var response = await client.GetAccountsByTypeAsync(new List<long>() { (long)ConsumerAccountType.CHECKING },
                                                    ConsumerType.ALL,
                                                    true,
                                                    false,
                                                    true,
                                                    true,
                                                    true,
                                                    false,
                                                    false,
                                                    true,
                                                    false);

                    // The loader is hidden before the outcome is handled, so it doesn't stay up
                    // behind the account dialog or an alert.
                    ShowHideLoader(false);
                    switch (response.Anomaly)
                    {
                        case FinancialAccountAnomaly.None:
                            // Only accounts marked IsP2PEligible are offered in the selection
                            // fragment, which is presented as a cover over this page.
                            p2pAccounts = response.Accounts.Where(x => x.IsP2PEligible);
                            var accountSelectFragment = new FromAccountSelectionFragment(p2pAccounts) as IFragmentViewModel;
                            await ApplicationService.DialogService.PresentAsync(this, accountSelectFragment, FragmentPresentationStyle.Cover);
                            break;

                        // Logs the user out temporarily and shows neither the list nor an alert.
                        case FinancialAccountAnomaly.AuthenticationRequired:
                            App.TemporaryLogout();
                            break;

                        default:
                            ApplicationService.ErrorLogService.Log(this, response);
                            await ApplicationService.AlertService.AlertAsync(response.GetAnomalyMessage());
                            break;
                    }
                }
                else
                {
                    var accountSelectFragment = new FromAccountSelectionFragment(p2pAccounts) as IFragmentViewModel;
                    await ApplicationService.DialogService.PresentAsync(this, accountSelectFragment, FragmentPresentationStyle.Cover);
                }

            });

            // Returns to the previous page with no validation or cleanup.
            _cancelCommand = new AsyncCommand(() =>
            {
                return NavigationService.GoBackAsync();
            });

            // A saved send date takes priority. When savedSendMoneyData has one, the recipient
            // fields and date are restored from it, IsChanged is set, and the calendar service is
            // skipped. Otherwise the allowed date range is fetched and the date picker is
            // presented.
            _dateSelectedCommand = new AsyncCommand(async () =>
            {
                bool IS_SELECTED_SCHEDULE_DATE = false;

                if (savedSendMoneyData != null)
                {
                    ContactName = savedSendMoneyData.RecipientName;
                    ContactPhone = savedSendMoneyData.RecipientPhone;
                    ContactEmail = savedSendMoneyData.RecipientEmail;
                    IsMethodPhone = savedSendMoneyData.RecipientType == eNotificationMethod.PHONE;
                    if (!string.IsNullOrEmpty(savedSendMoneyData.SendDate))
                    {
                        IS_SELECTED_SCHEDULE_DATE = true;
                        IsChanged = true;
                        // DateTime.Parse uses the current culture and throws FormatException for
                        // text it can't read.
                        DateValue = DateTime.Parse(savedSendMoneyData.SendDate);
                        ProcessSelectedDate();
                    }
                }
                if (IS_SELECTED_SCHEDULE_DATE == false)
                {
                    ShowHideLoader(true);

                    // The range is requested for AccountId starting at the current UTC time. Only
                    // the response half of the returned tuple is used here.
                    var (response, anomaly) = await ServiceInvoker.InvokeServiceAsync(() => client.FindDateRangeAsync(AccountId, DateTime.UtcNow));

                    ShowHideLoader(false);

                    switch (response.Anomaly)
                    {
                        case P2PCalendarAnomaly.None:
                            // EndDate becomes the latest pickable date and EffectiveDate the
                            // earliest, both shifted from UTC to device local time so the picker
                            // compares them with local dates.
                            MaxDate = response.CalendarDayRange.EndDate.ToLocalTime();
                            MinDate = response.CalendarDayRange.EffectiveDate.ToLocalTime();
                            bGetMaxDate = true;
                            // The picker width is the screen width minus the "6XLargeMargin" style
                            // value. The cast to int truncates a fractional margin before
                            // subtracting.
                            DateWidth = App.ScreenWidth - (int)ApplicationService.StyleService.StyleAlias["6XLargeMargin"];
                            var serviceResponse = await NavigationService.PresentAsync(ViewNames.DeliveryDatePickerView);
                            if (serviceResponse.Exception != null)
                            {
                                // A failed presentation is logged and reported with a fixed alert
                                // key instead of being rethrown.
                                ApplicationService.ErrorLogService.Log(this, new Exception("Issue navigating to Frangment"));
                                await ApplicationService.AlertService.AlertAsync("VELRONIA:SERVICES060002");
                            }
                            break;

                        case P2PCalendarAnomaly.AuthenticationRequired:
                            // The send-money session flag and a fresh SendMoneyData(true) are set
                            // before the logout, so the flow can be picked up again after the user
                            // signs back in.
                            GlobalState.IsSendMoneySession = true;
                            savedSendMoneyData = new SendMoneyData(true);
                            App.TemporaryLogout();
                            break;

                        default:
                            ApplicationService.ErrorLogService.Log(this, response);
                            await ApplicationService.AlertService.AlertAsync(response.GetAnomalyMessage());
                            break;
                    }
                }
            });

            _reviewPaymentCommand = new AsyncCommand(async () =>
            {
                // Clears the previous error texts and border colours first, so only the failures
                // from this run are shown.
                ClearErrors();

                // Each check sets its own error and clears isValid rather than returning at once,
                // so several errors can show together. Because the date check also writes
                // AmountErrorText, a missing date replaces any amount message.
                var isValid = true;

                if (string.IsNullOrEmpty(AccountNumber))
                {
                    AccountErrorText = "Transfers To field is required";
                    isValid = false;
                }
                if (string.IsNullOrEmpty(_amountToSend))
                {
                    AmountErrorText = "Amount To Send (" + FormatStringForCurrency("0.01") + " minimum) field is required.";
                    CustomAmountBorderColor = Color.Red;
                    isValid = false;
                }
                else if (double.Parse(_amountToSend) <= 0)
                {
                    AmountErrorText = "Amount To Send (0.01 minimum) field is required.";
                    CustomAmountBorderColor = Color.Red;
                    isValid = false;
                }
                else if (double.Parse(_amountToSend) < _amountMinLimit)
                {
                    if (_amountMinLimit == 0)
                    {
                        AccountErrorText = "You cannot send money to this recipient at this time.";
                    }
                    else
                    {
                        AmountErrorText = "Amount To Send(" + FormatStringForCurrency("" + _amountMinLimit) + " minimum) field is required.";
                    }
                    CustomAmountBorderColor = Color.Red;
                    isValid = false;
                }
                else if (double.Parse(_amountToSend) > _amountMaxLimit)
                {
                    AmountErrorText = "You have entered an amount above your Weekly Maximum Limit of " + FormatStringForCurrency("" + _amountMaxLimit);
                    CustomAmountBorderColor = Color.Red;
                    isValid = false;
                }
                if (string.IsNullOrEmpty(SendOnDate))
                {
                    AmountErrorText = "Send on Date selection is required";
                    isValid = false;
                }

                // No request is built or sent while any check has failed.
                if (!isValid)
                {
                    return;
                }
                // This default is replaced in both branches below before it is used.
                SendMoneyData sendMoneyData = new SendMoneyData(true);

                if (IsChanged)
                {
                    sendMoneyData = new SendMoneyData(true)
                    {
                        RecipientName = ContactName,
                        RecipientPhone = ContactPhone,
                        RecipientEmail = ContactEmail,
                        RecipientType = IsMethodPhone ? eNotificationMethod.PHONE : eNotificationMethod.EMAIL,
                        AccountDisplayText = AccountNumber,
                        AmountMinLimit = _amountMinLimit,
                        AmountMaxLimit = _amountMaxLimit,
                        AmountToSend = _amountToSend,
                        SendDate = _dateValue.AsMonthDayYearString(),
                        NoteToRecipient = Entry_Note == null ? string.Empty : Entry_Note.Trim()
                    };
                    // The filled SendMoneyData is wrapped as scheduled payment data and sent as a
                    // schedule request for AccountId.
                    SendMoneyScheduledPaymentData mobilePaymentData = new SendMoneyScheduledPaymentData(sendMoneyData);
                    var (ServiceResponse, anomaly) = await ServiceInvoker.InvokeServiceAsync(() => sendMoneyClient.RequestScheduleAsync(AccountId, mobilePaymentData));
                    ShowHideLoader(false);
                    switch (ServiceResponse.Anomaly)
                    {
                        case SendMoneyScheduleAnomaly.None:
                            // On success, both the SendMoneyData and AccountId travel to the next
                            // page. When the screen was reached from a notification,
                            // InitiateNavigationAction builds the given path of views ending at
                            // the confirmation view. Otherwise the page navigates straight to the
                            // confirmation view and also passes the anomaly.
                            var navParameter = new NavigationParameters();

                            navParameter.Add("SendMoneyData", sendMoneyData);
                            navParameter.Add("AccountId", AccountId);
                            if (GlobalState.IsFromNotification)
                            {
                                await NavigationService.InitiateNavigationAction(ViewNames.SendMoneyDashboardView, $"{ViewNames.SendMoneyHomeView}|{ViewNames.SendMoneyDashboardView}|{ViewNames.SendMoneyReviewPaymentView}/{ViewNames.SendMoneyConfirmView}", ServiceRequest.Parameters("SendMoneyData", sendMoneyData, "AccountId", AccountId));
                            }
                            else
                            {
                                navParameter.Add("SendMoneyAnomaly", ServiceResponse.Anomaly);
                                await NavigationService.NavigateAsync(ViewNames.SendMoneyConfirmView, navParameter);
                            }
                            break;

                        case SendMoneyScheduleAnomaly.AuthenticationRequired:
                            savedSendMoneyData = new SendMoneyData(true);
                            GlobalState.IsSendMoneySession = true;
                            App.TemporaryLogout();
                            break;

                        // On a network service error, the saved data is dropped and the message
                        // comes from the invoker's anomaly instead of the response. It is shown
                        // inline in AmountLimitErrorText rather than as an alert.
                        case SendMoneyScheduleAnomaly.NetworkServiceError:
                            savedSendMoneyData = null;
                            AmountLimitErrorText = anomaly.GetMessage();
                            break;

                        default:
                            ApplicationService.ErrorLogService.Log(this, ServiceResponse);
                            await ApplicationService.AlertService.AlertAsync(ServiceResponse.GetAnomalyMessage());
                            break;
                    }
                }
                else
                {
                    // Restored path: the note, recipient, account text and limits come from
                    // savedSendMoneyData, while the amount and date still come from what is on
                    // screen. GlobalState.clearScheduleData is raised before the request.
                    GlobalState.clearScheduleData = true;
                    Entry_Note = savedSendMoneyData.NoteToRecipient;
                    sendMoneyData = new SendMoneyData(true)
                    {
                        RecipientName = savedSendMoneyData.RecipientName,
                        RecipientPhone = savedSendMoneyData.RecipientPhone,
                        RecipientEmail = savedSendMoneyData.RecipientEmail,
                        RecipientType = savedSendMoneyData.RecipientType,
                        AccountDisplayText = savedSendMoneyData.AccountDisplayText,
                        AmountMinLimit = savedSendMoneyData.AmountMinLimit,
                        AmountMaxLimit = savedSendMoneyData.AmountMaxLimit,
                        AmountToSend = _amountToSend,
                        SendDate = _dateValue.AsMonthDayYearString(),
                        NoteToRecipient = savedSendMoneyData.NoteToRecipient
                    };
                    SendMoneyScheduledPaymentData mobilePaymentData = new SendMoneyScheduledPaymentData(sendMoneyData);

                    // The loader covers only the schedule request and is hidden before the outcome
                    // is handled.
                    ShowHideLoader(true);

                    var (ServiceResponse, anomaly) = await ServiceInvoker.InvokeServiceAsync(() => sendMoneyClient.RequestScheduleAsync(AccountId, mobilePaymentData));

                    ShowHideLoader(false);

                    switch (ServiceResponse.Anomaly)
                    {
                        case SendMoneyScheduleAnomaly.None:
                            {
                                var navParameter = new NavigationParameters();

                                navParameter.Add("SendMoneyData", sendMoneyData);
                                navParameter.Add("AccountId", AccountId);
                                if (GlobalState.IsFromNotification)
                                {
                                    await NavigationService.InitiateNavigationAction(ViewNames.SendMoneyDashboardView, $"{ViewNames.SendMoneyHomeView}|{ViewNames.SendMoneyDashboardView}|{ViewNames.SendMoneyReviewPaymentView}/{ViewNames.SendMoneyConfirmView}", ServiceRequest.Parameters("SendMoneyData", sendMoneyData, "AccountId", AccountId));
                                }
                                else
                                {
                                    navParameter.Add("SendMoneyAnomaly", ServiceResponse.Anomaly);
                                    await NavigationService.NavigateAsync(ViewNames.SendMoneyConfirmView, navParameter);
                                }
                            }
                            break;

                        // Mirrors the authentication handling of the date command: the session
                        // flag and a fresh SendMoneyData(true) are set, then the user is logged
                        // out temporarily.
                        case SendMoneyScheduleAnomaly.AuthenticationRequired:
                            GlobalState.IsSendMoneySession = true;
                            savedSendMoneyData = new SendMoneyData(true);
                            App.TemporaryLogout();
                            break;

                        case SendMoneyScheduleAnomaly.NetworkServiceError:
                            savedSendMoneyData = null;
                            AmountLimitErrorText = anomaly.GetMessage();
                            break;

                        default:
                            ApplicationService.ErrorLogService.Log(this, ServiceResponse);
                            await ApplicationService.AlertService.AlertAsync(ServiceResponse.GetAnomalyMessage());
                            break;
                    }
                }
            });

            // Rewrites typed amount text into digits with at most one '.' and two decimals. The
            // first pass keeps digits, plus ',' or '.' once a digit has been seen. The second pass
            // copies digits up to the first separator, writes it as '.', and records its position
            // in index. The third pass appends up to two later digits. Example: "12.345" becomes
            // "12.34", and "a5,5" becomes "5.5".
            _textChangedCommand = new AsyncCommand<TextChangedEventArgs>(async (obj) =>
            {
                // The range flag is cleared on every text change, even when the event arguments
                // are null.
                if (bGetMaxDate)
                    bGetMaxDate = false;

                // Null event arguments leave the amount untouched.
                if (obj == null) return;

                var entry = obj.NewTextValue;

                string newValue = string.Empty;
                string interim = string.Empty;
                int index = 0;

                if (!string.IsNullOrWhiteSpace(entry))
                {
                    for (int i = 0; i < entry.Length; i++)
                    {
                        if (entry[i] == '0' || entry[i] == '1' || entry[i] == '2' || entry[i] == '3' || entry[i] == '4' || entry[i] == '5' || entry[i] == '6' || entry[i] == '7' || entry[i] == '8' || entry[i] == '9')
                        {
                            interim = interim + entry[i];
                        }
                        else if ((entry[i] == ',' || entry[i] == '.') && interim.Length > 0)
                        {
                            interim = interim + entry[i];
                        }
                    }

                    for (int i = 0; i < interim.Length; i++)
                    {
                        if (interim[i] == '0' || interim[i] == '1' || interim[i] == '2' || interim[i] == '3' || interim[i] == '4' || interim[i] == '5' || interim[i] == '6' || interim[i] == '7' || interim[i] == '8' || interim[i] == '9')
                        {
                            newValue = newValue + interim[i];
                        }
                        else if ((interim[i] == ',' || interim[i] == '.') && newValue.Length > 0)
                        {
                            // Because newValue matches interim up to this point, index is also the
                            // separator's position in interim. The third pass therefore starts on
                            // the separator, which it skips as a non-digit.
                            index = newValue.Length;
                            newValue = newValue + '.';
                            break;
                        }
                    }

                    if (index > 0)
                    {
                        for (int i = index; i < interim.Length; i++)
                        {
                            if (interim[i] == '0' || interim[i] == '1' || interim[i] == '2' || interim[i] == '3' || interim[i] == '4' || interim[i] == '5' || interim[i] == '6' || interim[i] == '7' || interim[i] == '8' || interim[i] == '9')
                            {
                                // newValue.Length - index is 1 just after the '.', so at most two
                                // more digits are added. Digits that follow a later separator
                                // still count toward those two, so "1.2.3" becomes "1.23".
                                if ((newValue.Length - index) <= 2)
                                {
                                    newValue = newValue + interim[i];
                                }
                            }
                        }
                    }
                }
                if (newValue.Length > 2)
                {
                    // Collapses a leading "00" by keeping only the first character, so "005"
                    // becomes "0". A value of exactly "00" has length 2 and is left as it is.
                    if (newValue.Substring(0, 2) == "00")
                    {
                        newValue = newValue.Substring(0, 1);
                    }
                }
                // AmountToSend is assigned only when filtering changed the text, so input that is
                // already clean is not reassigned.
                if (entry != newValue)
                {
                    AmountToSend = newValue;

                    // The amount error is cleared only when the typed text is non-empty. Deleting
                    // everything keeps any existing message.
                    if (entry != string.Empty)
                    {
                        AmountErrorText = string.Empty;
                    }
                }
            });

        }
        #endregion


        #region -- Interface proprty overrides --

        /// <summary>
        /// Order matters: DateValue is set to tomorrow before ProcessSelectedDate, and SendOnDate
        /// is then set from it explicitly, because ProcessSelectedDate leaves SendOnDate alone when
        /// there is no payment data. Saved data is read from storage before LoadContactData runs.
        /// </summary>
        public override void OnNavigatedTo(INavigationParameters parameters)
        {
            base.OnNavigatedTo(parameters);

            Entry_Note = string.Empty;
            CustomAmountBorderColor = ApplicationService.StyleService.GetColorFromAlias("TextFieldBorder").WithAlpha(0.2);
            DateValue = DateTime.Now.AddDays(1);
            ProcessSelectedDate();
            SendOnDate = _dateValue.AsMonthDayYearString();
            // A blank or whitespace storage value leaves savedSendMoneyData null, so the date
            // command fetches a new range instead of restoring a date.
            if (!string.IsNullOrWhiteSpace(ApplicationService.StorageService.GetValue("SendMoneyUser")))
            {
                savedSendMoneyData = new SendMoneyData(ApplicationService.StorageService.GetValue("SendMoneyUser"));
            }
            else
            {
                savedSendMoneyData = null;
            }

            // A null "ContactData" casts to null, which LoadContactData handles by setting only
            // the page title.
            LoadContactData((SendMoneyScheduledPaymentData)parameters["ContactData"]);
        }

        #endregion


        #region -- Public properties and methods --
        public void LoadContactData(SendMoneyScheduledPaymentData paymentData)
        {
            // The title is set before the null check, so it appears even when no payment data
            // arrives.
            PageTitle = ApplicationService.StyleService.GetStringAlias("SendMoneyScheduleLabel");

            if (paymentData == null)
            {
                return;
            }

            // Stored for ProcessSelectedDate, which reads the send and delivery dates from it.
            _paymentData = paymentData;
            ContactName = paymentData.Name;

            ContactPhone = paymentData.PhoneNumber;
            ContactEmail = paymentData.EmailAddress;

            if (paymentData.PhoneNumber != null)
            {
                IsMethodPhone = true;
            }
            else
            {
                IsMethodPhone = false;
            }

            // Recomputes the date texts now that _paymentData holds this contact's data.
            ProcessSelectedDate();
        }

        /// <summary>
        /// Processes the selected date.
        /// </summary>
        private void ProcessSelectedDate()
        {
            // IsToggled is reset on every call. The send date prefers the payment data's SendDate
            // and falls back to the current DateValue, and the delivery date always comes from
            // ExpectedDeliveryDate. Without payment data, both date texts keep their previous
            // values.
            IsToggled = false;
            if (_paymentData != null)
            {
                SendOnDate = _paymentData.SendDate.HasValue == false ? _dateValue.AsMonthDayYearString() : _paymentData.SendDate.GetValueOrDefault().AsMonthDayYearString();
                DeliverOnDate = _paymentData.ExpectedDeliveryDate.AsMonthDayYearString();
            }
        }

        /// <summary>
        /// Empties all three error texts and resets the amount and account borders to a fixed light
        /// grey. The message border is reset to the "TextFieldBorder" style colour at 20% alpha.
        /// </summary>
        public void ClearErrors()
        {
            AccountErrorText = "";
            AmountErrorText = "";
            AmountLimitErrorText = "";
            CustomAmountBorderColor = Color.FromHex("#E8E8E8");
            CustomFromAccountBorderColor = Color.FromHex("#E8E8E8");
            CustomMessageBorderColor = ApplicationService.StyleService.GetColorFromAlias("TextFieldBorder").WithAlpha(0.2);
        }
        #endregion
    }
}
