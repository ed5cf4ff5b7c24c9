/*
 * Drives a form for creating or editing a money-transfer recipient: names, a mobile number and/or
 * e-mail with confirmation entries, and a security question and answer. Every arrival through
 * OnNavigatedTo clears error state, restores a value returned by a selection page, reloads an
 * existing recipient passed as JSON under "contact", and re-registers two MessagingCenter handlers
 * that send field taps to selection pages. Those handlers pass the current value and the
 * serialized recipient along, so the form can be rebuilt when navigation comes back.
 * SaveContactAndCloseAsync validates in stages and stops at the first failing stage, showing red
 * borders and error texts. When every stage passes, it edits the held recipient or adds a new one
 * through SendMoneyClient, then returns to the contacts list.
 */
using Syncfusion.XForms.Buttons;
using Xamarin.CommunityToolkit.UI.Views;
using System;
using Xamarin.Forms;
using Xamarin.CommunityToolkit.ObjectModel;
using System.Threading.Tasks;
using RalreLia.Helpers;
using RalreLia.ViewModels;
using Prism.Navigation;
using CameraStates = Plugin.Media.Abstractions.CameraDevice;
using RalreLia.Models;
using Xamarin.Essentials;
using Prism.Services;
using System.Collections.Generic;
using Contacts = RalreLia.Models.Contacts;
using Core.Consumer.P2P.Recipients;
using Core.Consumer.Exceptions;

namespace RalreLia.SendMoney.ViewModels
{
    public partial class SendMoneyAddEditContactViewModel : ViewModelBase
    {
        #region -- Public properties --

        public bool IsModified;

        /// <summary>
        /// Reassigned to the same fixed text on every OnNavigatedTo, so whatever a view sets here
        /// lasts only until the next arrival.
        /// </summary>
        public string HeaderText { get => _headerText; set => SetProperty(ref _headerText, value); }
        /// <summary>
        /// Each error-text property receives the Message of a RecipientAnomaly when a save attempt
        /// fails for that field. ResetInputErrorFields sets it back to null.
        /// </summary>
        public string FirstNameErrorText { get => _firstNameErrorText; set => SetProperty(ref _firstNameErrorText, value); }
        public string LastNameErrorText { get => _lastNameErrorText; set => SetProperty(ref _lastNameErrorText, value); }
        public string PhoneNumberErrorText { get => _phoneNumberErrorText; set => SetProperty(ref _phoneNumberErrorText, value); }
        /// <summary>
        /// Character counter shown with the length error, formatted as "(count/10)": an 8-character
        /// entry gives "(8/10)". The e-mail path writes its counter here too, and the other failure
        /// paths set it to null.
        /// </summary>
        public string PhoneNumberDigits { get => _phoneNumberDigits; set => SetProperty(ref _phoneNumberDigits, value); }
        public string EMailErrorText { get => _eMailErrorText; set => SetProperty(ref _eMailErrorText, value); }
        public string SecurityQuestionErrorText { get => _securityQuestionErrorText; set => SetProperty(ref _securityQuestionErrorText, value); }
        public string SecurityAnswerErrorText { get => _securityAnswerErrorText; set => SetProperty(ref _securityAnswerErrorText, value); }
        public bool IsEMailsVisible { get => _isEMailsVisible; set => SetProperty(ref _isEMailsVisible, value); }
        public bool IsMobilePhonesVisible { get => _isMobilePhonesVisible; set => SetProperty(ref _isMobilePhonesVisible, value); }
        public string FieldsInErrorList { get => _fieldsInErrorList; set => SetProperty(ref _fieldsInErrorList, value); }

        #region ==> Entry text fields

        /// <summary>
        /// Entry values bound to the form. SaveContactAndCloseAsync reads them directly,
        /// LoadContactData fills them from a stored recipient, and the "condition" parameter in
        /// OnNavigatedTo can restore one of the name or security fields.
        /// </summary>
        public string FirstNameText { get => _firstNameText; set => SetProperty(ref _firstNameText, value); }
        public string LastNameText { get => _lastNameText; set => SetProperty(ref _lastNameText, value); }
        public string PhoneNumberText { get => _phoneNumberText; set => SetProperty(ref _phoneNumberText, value); }
        /// <summary>
        /// Each confirmation entry must equal its main entry exactly, as an ordinal string
        /// comparison, before saving. LoadContactData fills both from the same stored value, so an
        /// unchanged edit passes this check.
        /// </summary>
        public string ConfirmPhoneNumberText { get => _confirmPhoneNumberText; set => SetProperty(ref _confirmPhoneNumberText, value); }
        public string EMailText { get => _eMailText; set => SetProperty(ref _eMailText, value); }
        public string ConfirmEMailText { get => _confirmEmailText; set => SetProperty(ref _confirmEmailText, value); }
        public string SecurityQuestionText { get => _securityQuestionText; set => SetProperty(ref _securityQuestionText, value); }
        public string SecurityAnswerText { get => _securityAnswerText; set => SetProperty(ref _securityAnswerText, value); }

        #endregion
        
        #region ==> Entry border color fields

        /// <summary>
        /// Border colours follow one scheme: DarkGray is neutral (set by ResetInputErrorFields),
        /// Red marks a failed check, and DodgerBlue marks a confirmation entry that matches.
        /// </summary>
        public Color FirstNameBorderColor { get => _firstNameBorderColor; set => SetProperty(ref _firstNameBorderColor, value); }
        public Color LastNameBorderColor { get => _lastNameBorderColor; set => SetProperty(ref _lastNameBorderColor, value); }
        public Color PhoneNumberBorderColor { get => _phoneNumberBorderColor; set => SetProperty(ref _phoneNumberBorderColor, value); }
        public Color ConfirmPhoneNumberBorderColor { get => _confirmPhoneNumberBorderColor; set => SetProperty(ref _confirmPhoneNumberBorderColor, value); }
        public Color EmailBorderColor { get => _emailBorderColor; set => SetProperty(ref _emailBorderColor, value); }
        public Color ConfirmEmailBorderColor { get => _confirmEmailBorderColor; set => SetProperty(ref _confirmEmailBorderColor, value); }
        public Color SecurityQuestionBorderColor { get => _securityQuestionBorderColor; set => SetProperty(ref _securityQuestionBorderColor, value); }
        public Color SecurityAnswerBorderColor { get => _securityAnswerBorderColor; set => SetProperty(ref _securityAnswerBorderColor, value);  }

        #endregion

        #region === Comands ===

        /// <summary>
        /// Cancel leaves without saving. SaveAndClose runs the whole validation and save sequence
        /// in SaveContactAndCloseAsync.
        /// </summary>
        public AsyncCommand CancelCommand { get; }
        public AsyncCommand SaveAndCloseCommand { get; }
        /// <summary>
        /// Both state-changed commands write the one shared EntryThickness, so the checkbox toggled
        /// last decides the entry border width for both channels.
        /// </summary>
        public AsyncCommand<StateChangedEventArgs> MobileStateChangedCommand { get; }
        public AsyncCommand<StateChangedEventArgs> EmailStateChangedCommand { get; }

        #endregion

        /// <summary>
        /// These flags choose which channel is validated on save. At least one must be true. When
        /// both are true, only the mobile branch runs in the format, lookup and confirmation stage.
        /// </summary>
        public bool MobileIsChecked { get => _mobileIsChecked; set => SetProperty(ref _mobileIsChecked, value); }
        public bool EmailIsChecked { get => _emailIsChecked; set => SetProperty(ref _emailIsChecked, value); }
        public Thickness EntryThickness { get => _entryThickness; set => SetProperty(ref _entryThickness, value); }

        #endregion

        #region -- Private fields --

        private string _headerText;
        private string _firstNameErrorText;
        private string _lastNameErrorText;
        private string _phoneNumberErrorText;
        private string _phoneNumberDigits;
        private string _eMailErrorText;
        private string _securityQuestionErrorText;
        private string _securityAnswerErrorText;
        private bool _isEMailsVisible;
        private bool _isMobilePhonesVisible;
        private string _fieldsInErrorList;
        private string _firstNameText;
        private string _lastNameText;
        private string _phoneNumberText;
        private string _confirmPhoneNumberText;
        private string _eMailText;
        private string _confirmEmailText;
        private string _securityQuestionText;
        private string _securityAnswerText;
        private Color _firstNameBorderColor;
        private Color _lastNameBorderColor;
        private Color _phoneNumberBorderColor;
        private Color _confirmPhoneNumberBorderColor;
        private Color _emailBorderColor;
        private Color _confirmEmailBorderColor;
        private Color _securityQuestionBorderColor;
        private Color _securityAnswerBorderColor;
        private bool _mobileIsChecked;
        private bool _emailIsChecked;
        private Thickness _entryThickness;
        /// <summary>
        /// Null while adding a new recipient; set by LoadContactData when editing. Its presence
        /// selects the edit path in SaveContactAndCloseAsync, and its stored phone and e-mail let
        /// unchanged values skip the "already registered" lookups.
        /// </summary>
        private IRecipient contact;
        /// <summary>
        /// Validation helpers whose IsValidOnline result is called synchronously during save,
        /// before the registration lookup is awaited.
        /// </summary>
        private readonly PhoneValidationHelper _phoneValidationHelper;
        private readonly EMailValidationHelper _eMailValidationHelper;
        private readonly string _LineType;
        private readonly string _UsageType;
        /// <summary>
        /// Server client built once per view model from AppConstants.GetClient(). It is used for
        /// existence lookups, edits and adds.
        /// </summary>
        private readonly SendMoneyClient client;

        #endregion

        #region -- Constructor --

        /// <summary>
        /// Creates the helpers and client and wires the commands. Prism's navigation service is
        /// passed to the base class and used through NavigationService.
        /// </summary>
        public SendMoneyAddEditContactViewModel(INavigationService navigationService) : base(navigationService)
        {
            _phoneValidationHelper = new PhoneValidationHelper();
            _eMailValidationHelper = new EMailValidationHelper();
            client = new SendMoneyClient(AppConstants.GetClient());

            // Removes both MessagingCenter subscriptions before going back, so taps on other pages
            // no longer reach this view model's handlers. The "previousPage" value goes to the
            // page being returned to.
            CancelCommand = new AsyncCommand(() =>
            {
                MessagingCenter.Unsubscribe<string, string>(this, "SingleElementSelected");
                MessagingCenter.Unsubscribe<string, object>(this, "SingleElementToSelect");
                return NavigationService.GoBackAsync(new NavigationParameters { { "previousPage", "..." } });
            });

            SaveAndCloseCommand = new AsyncCommand(SaveContactAndCloseAsync);

            // A checked box gives every entry a 0.5 border and an unchecked box gives 0. The
            // command completes synchronously.
            MobileStateChangedCommand = new AsyncCommand<StateChangedEventArgs>((state) => {
                if (state.IsChecked)
                {
                    EntryThickness = 0.5;
                }
                else
                {
                    EntryThickness = 0;
                }
                return Task.CompletedTask;
            });

            EmailStateChangedCommand = new AsyncCommand<StateChangedEventArgs>((state) => {
                if (state.IsChecked)
                {
                    EntryThickness = 0.5;
                }
                else
                {
                    EntryThickness = 0;
                }
                return Task.CompletedTask;
            });
            
            _LineType = "MOBILE";
            _UsageType = "PERSONAL";
        }

        #endregion

        #region -- Overrides --

        public override void Initialize(INavigationParameters parameters)
        {
            base.Initialize(parameters);
        }

        /// <summary>
        /// Runs on every arrival, including returns from the selection pages. For that reason it
        /// resets errors, reloads state and re-subscribes each time.
        /// </summary>
        public override void OnNavigatedTo(INavigationParameters parameters)
        {
            base.OnNavigatedTo(parameters);

            // Clears red borders and messages left by an earlier failed save before any value is
            // applied.
            ResetInputErrorFields();

            // A returning selection page names the edited field in "condition" and supplies its
            // value under a key of the same name. For example, condition "LastName" with LastName
            // "Ruiz" sets LastNameText to "Ruiz". Any other condition value is ignored.
            if (parameters != null && parameters.ContainsKey("condition"))
            {
                switch (Convert.ToString(parameters["condition"]))
                {
                    case "FirstName":
                        FirstNameText = Convert.ToString(parameters["FirstName"]);
                        break;
                    case "LastName":
                        LastNameText = Convert.ToString(parameters["LastName"]);
                        break;
                    case "SecurityQuestion":
                        SecurityQuestionText = Convert.ToString(parameters["SecurityQuestion"]);
                        break;
                    case "SecurityAnswer":
                        SecurityAnswerText = Convert.ToString(parameters["SecurityAnswer"]);
                        break;
                    default:
                        break;
                }
            }

            HeaderText = " Complete the Information";

            // The recipient travels between pages as a JSON string. JsonHelper.ContactDeserialize
            // rebuilds it, and LoadContactData copies it into the entries.
            if (parameters != null && parameters.ContainsKey("contact") && parameters["contact"] != null)
            {
                LoadContactData(JsonHelper.ContactDeserialize(Convert.ToString(parameters["contact"])));
            }

            // Unsubscribing first keeps repeated arrivals on the same instance from stacking
            // duplicate handlers, which would run each navigation once per registration.
            MessagingCenter.Unsubscribe<string, string>(this, "SingleElementSelected");
            MessagingCenter.Unsubscribe<string, object>(this, "SingleElementToSelect");

#pragma warning disable CS4014
            // Maps a tapped element id to a payload holding the field's "condition", its current
            // value, and the recipient as JSON (null when adding). OnNavigatedTo reads the same
            // keys when navigation comes back. These handlers are synchronous, so the navigation
            // calls they make are started but not awaited. Unknown ids do nothing.
            MessagingCenter.Subscribe<string, string>(this, "SingleElementSelected", (sender, args) => {
                NavigationParameters p;
                switch (args)
                {
                    case "SingleElementTap_FirstName":
                        p = new NavigationParameters() {
                            { "condition", "FirstName" },
                            { "contact", contact == null ? null : JsonHelper.ContactSerialize(contact) },
                            { "FirstName", FirstNameText }
                        };
                        GoToLogin(p);
                        break;

                    case "SingleElementTap_LastName":
                        p = new NavigationParameters() {
                            { "condition", "LastName" },
                            { "contact", contact == null ? null : JsonHelper.ContactSerialize(contact) },
                            { "LastName", LastNameText }
                        };
                        GoToLogin(p);
                        break;

                    case "SingleElementTap_SecurityQuestion":
                        p = new NavigationParameters() {
                            { "condition", "SecurityQuestion" },
                            { "contact", contact == null ? null : JsonHelper.ContactSerialize(contact) },
                            { "SecurityQuestion", SecurityQuestionText }
                        };
                        // The security question uses its own route, the searchable list page,
                        // through GoToSecurityQuestionsAsync. The other three taps go through
                        // GoToLogin.
                        GoToSecurityQuestionsAsync(p);
                        break;

                    case "SingleElementTap_SecurityAnswer":
                        p = new NavigationParameters() {
                            { "condition", "SecurityAnswer" },
                            { "contact", contact == null ? null : JsonHelper.ContactSerialize(contact) },
                            { "SecurityAnswer", SecurityAnswerText }
                        };
                        GoToLogin(p);
                        break;
                }
            });

            // The payload is either a string key naming the field to pick, or a
            // KeyValuePair<string, string> whose Key names the field. Any other non-string payload
            // fails the cast below with an InvalidCastException.
            MessagingCenter.Subscribe<string, object>(this, "SingleElementToSelect", (sender, args) => {
                if (args is string)
                {
                    switch (Convert.ToString(args))
                    {
                        case "first_name":
                            IsBusy = true;
                            // Opens the generic selection page with an "option" naming the field.
                            // Only the security question key routes to the searchable list under
                            // the send-money navigation page.
                            NavigationService.NavigateAsync(
                            $"{AppPages.PeopleNavigationPage}/{AppPages.SingleElementSelectionPage}",
                            new NavigationParameters
                            {
                                { "option", "FirstName" },
                            });
                            IsBusy = false;
                            break;

                        case "last_name":
                            IsBusy = true;
                            NavigationService.NavigateAsync(
                            $"{AppPages.PeopleNavigationPage}/{AppPages.SingleElementSelectionPage}",
                            new NavigationParameters
                            {
                                { "option", "LastName" },
                            });
                            IsBusy = false;
                            break;

                        case "security_question":
                            IsBusy = true;
                            NavigationService.NavigateAsync(
                            $"{AppPages.SendMoneyNavigationPage}/{AppPages.SingleSelectItemViewWithSearchPage}",
                            new NavigationParameters
                            {
                                { "option", "SecurityQuestion" },
                            });
                            IsBusy = false;
                            break;

                        case "security_answer":
                            IsBusy = true;
                            NavigationService.NavigateAsync(
                            $"{AppPages.PeopleNavigationPage}/{AppPages.SingleElementSelectionPage}",
                            new NavigationParameters
                            {
                                { "option", "SecurityAnswer" },
                            });
                            IsBusy = false;
                            break;
                    }
                } else {
                    // Only a pair keyed "SecurityQuestion" is handled. The whole pair is forwarded
                    // under "SecurityQuestion" with option "SingleElementSelectionPage".
                    switch(Convert.ToString(((KeyValuePair<string, string>)args).Key))
                    {
                        case "SecurityQuestion":
                            IsBusy = true;
                            NavigationService.NavigateAsync(
                            $"{AppPages.PeopleNavigationPage}/{AppPages.SingleElementSelectionPage}",
                            new NavigationParameters
                            {
                                { "option", "SingleElementSelectionPage" },
                                { "SecurityQuestion", args }
                            });
                            IsBusy = false;
                        break;
                    }
                }
            });
#pragma warning restore CS4014
            // Runs after the contact is loaded. Every arrival therefore ends with neither channel
            // checked and zero entry thickness, and the user must check one channel again before a
            // save can pass the first stage.
            IsEMailsVisible = false;
            IsMobilePhonesVisible = false;
            MobileIsChecked = false;
            EmailIsChecked = false;
            EntryThickness = 0;
        }

        #endregion

        #region -- Private helpers --

        /// <summary>
        /// Returns every error text and the counter to null and every border, confirmation borders
        /// included, to DarkGray. It runs on arrival and at the start of the empty-field branch of
        /// a save, so that branch marks only the fields that are still failing.
        /// </summary>
        private void ResetInputErrorFields()
        {
            FirstNameErrorText = null;
            LastNameErrorText = null;
            PhoneNumberErrorText = null;
            PhoneNumberDigits = null;
            FieldsInErrorList = null;
            EMailErrorText = null;
            SecurityQuestionErrorText = null;
            SecurityAnswerErrorText = null;
            FirstNameBorderColor = Color.DarkGray;
            LastNameBorderColor = Color.DarkGray;
            PhoneNumberBorderColor = Color.DarkGray;
            ConfirmPhoneNumberBorderColor = Color.DarkGray;
            EmailBorderColor = Color.DarkGray;
            ConfirmEmailBorderColor = Color.DarkGray;
            SecurityQuestionBorderColor = Color.DarkGray;
            SecurityAnswerBorderColor = Color.DarkGray;
        }

        /// <summary>
        /// Keeps the recipient reference for the later edit and fills each confirmation entry with
        /// the same stored value as its main entry.
        /// </summary>
        private void LoadContactData(IRecipient contact)
        {
            this.contact = contact;

            FirstNameText = contact.FirstName;
            LastNameText = contact.LastName;
            SecurityQuestionText = contact.SecurityQuestion;
            SecurityAnswerText = contact.SecurityAnswer;

            // Both branches assign the same four properties, only in a different order, so the
            // loaded values do not depend on EmailIsChecked.
            if (!EmailIsChecked)
            {
                PhoneNumberText = contact.PhoneNumber;
                ConfirmPhoneNumberText = contact.PhoneNumber;
                EMailText = contact.EMail;
                ConfirmEMailText = contact.EMail;
            }
            else if (EmailIsChecked)
            {
                EMailText = contact.EMail;
                ConfirmEMailText = contact.EMail;
                PhoneNumberText = contact.PhoneNumber;
                ConfirmPhoneNumberText = contact.PhoneNumber;
            }
        }

        /// <summary>
        /// Validation runs in stages, and any failure returns before later stages: empty required
        /// fields, then format length, then the online validity and registration lookups for the
        /// chosen channel, then the confirmation match. Only after that does it edit or add through
        /// the client and navigate back. No server call happens until the empty-field stage passes.
        /// </summary>
        private async Task SaveContactAndCloseAsync()
        {
            // Are there empty entries?
            if (string.IsNullOrWhiteSpace(FirstNameText) ||
                string.IsNullOrWhiteSpace(LastNameText) ||
                (!MobileIsChecked && !EmailIsChecked) ||
                (MobileIsChecked && string.IsNullOrWhiteSpace(PhoneNumberText)) ||
                (EmailIsChecked && string.IsNullOrWhiteSpace(EMailText)) ||
                string.IsNullOrWhiteSpace(SecurityQuestionText) ||
                string.IsNullOrWhiteSpace(SecurityAnswerText))
            {
                // Borders are reset first so fields corrected since the last attempt turn grey
                // again, while the checks below re-mark the ones still empty.
                ResetInputErrorFields();

                // Each RecipientAnomaly is built from an error key, and its Message is what the
                // form shows. The variable is reused for each field.
                RecipientAnomaly anomaly;

                if (string.IsNullOrWhiteSpace(FirstNameText))
                {
                    anomaly = new RecipientAnomaly("First Name Error");

                    FirstNameErrorText = anomaly.Message;
                    FirstNameBorderColor = Color.Red;
                }

                if (string.IsNullOrWhiteSpace(LastNameText))
                {
                    anomaly = new RecipientAnomaly("Last Name Error");

                    LastNameErrorText = anomaly.Message;
                    LastNameBorderColor = Color.Red;
                }

                // When neither channel is checked, the outer test above still fails the save, but
                // no channel field is marked here.
                if (MobileIsChecked || EmailIsChecked)
                {

                    if (MobileIsChecked && string.IsNullOrWhiteSpace(PhoneNumberText) || EmailIsChecked && string.IsNullOrWhiteSpace(EMailText))
                    {
                        anomaly = new RecipientAnomaly("Field Empty Error");

                        if (MobileIsChecked)
                        {
                            PhoneNumberErrorText = anomaly.Message;
                            PhoneNumberBorderColor = Color.Red;
                        }
                        else if (EmailIsChecked)
                        {
                            EMailErrorText = anomaly.Message;
                            EmailBorderColor = Color.Red;
                        }
                    }
                }

                if (string.IsNullOrWhiteSpace(SecurityQuestionText))
                {
                    anomaly = new RecipientAnomaly("Security Question Error");

                    SecurityQuestionErrorText = anomaly.Message;
                    SecurityQuestionBorderColor = Color.Red;
                }

                if (string.IsNullOrWhiteSpace(SecurityAnswerText))
                {
                    anomaly = new RecipientAnomaly("Security Answer Error");

                    SecurityAnswerErrorText = anomaly.Message;
                    SecurityAnswerBorderColor = Color.Red;
                }

                // Stops after marking every empty field at once, so the user sees all missing
                // entries together rather than one per attempt.
                return;
            }

            // Chooses the channel to check. The else branch runs only when Mobile is unchecked,
            // which the first stage guarantees means E-mail is checked.
            if (MobileIsChecked)
            {
                // Check digits
                if (PhoneNumberText.Length < 10)
                {
                    // Fewer than 10 characters fails before any online check. Length counts every
                    // character, so spaces or punctuation typed into the entry count toward the
                    // 10.
                    var anomaly = new RecipientAnomaly("Numbers Error");

                    PhoneNumberErrorText = anomaly.Message;
                    PhoneNumberDigits = $"({PhoneNumberText.Length}/10)";
                    PhoneNumberBorderColor = Color.Red;

                    return;
                }

                // Number entered valid?     // Number registred already?
                bool phoneisvalid = _phoneValidationHelper.IsValidOnline(PhoneNumberText);
                // When editing with an unchanged number, the && short-circuits to false before any
                // server call, so a recipient's own number never counts as already registered.
                bool phoneregistered = (contact == null || contact.PhoneNumber != PhoneNumberText) && await client.RecipientExists(RecipientType.Mobile, PhoneNumberText);

                // An invalid number takes precedence over a registered one, so at most one message
                // appears. The counter is cleared because the length check has passed.
                if (!phoneisvalid || phoneregistered)
                {
                    RecipientAnomaly anomaly;

                    if (!phoneisvalid)
                    {
                        anomaly = new RecipientAnomaly("Number Invalid Error");
                        PhoneNumberErrorText = anomaly.Message;
                    }
                    else
                    {
                        anomaly = new RecipientAnomaly("Number Registered Error");
                        PhoneNumberErrorText = anomaly.Message;
                    }

                    PhoneNumberDigits = null;
                    PhoneNumberBorderColor = Color.Red;

                    return;
                }

                // A match turns the confirmation border blue. A mismatch turns it red and stops
                // without any error text.
                if (PhoneNumberText == ConfirmPhoneNumberText)
                {
                    ConfirmPhoneNumberBorderColor = Color.DodgerBlue;
                }
                else
                {
                    ConfirmPhoneNumberBorderColor = Color.Red;
                    return;
                }
            }
            else
            {
                // Check digits
                if (EMailText.Length < 10)
                {
                    // Uses the same 10-character threshold and error keys as the phone path, and
                    // writes its counter into PhoneNumberDigits.
                    var anomaly = new RecipientAnomaly("Numbers Error");

                    EMailErrorText = anomaly.Message;
                    PhoneNumberDigits = $"({EMailText.Length}/10)";
                    EmailBorderColor = Color.Red;

                    return;
                }

                // Number entered valid?     // Number registred already?
                bool emailisvalid = _eMailValidationHelper.IsValidOnline(EMailText);
                // Same unchanged-value short-circuit as the phone path, so no lookup runs when an
                // edited recipient keeps its e-mail.
                bool emailregistered = (contact == null || contact.EMail != EMailText) && await client.DoesRecipientExistsAsync(EMailText);

                if (!emailisvalid || emailregistered)
                {
                    RecipientAnomaly anomaly;

                    if (!emailisvalid)
                    {
                        anomaly = new RecipientAnomaly("Number Invalid Error");
                        EMailErrorText = anomaly.Message;
                    }
                    else
                    {
                        anomaly = new RecipientAnomaly("Number Registered Error");
                        EMailErrorText = anomaly.Message;
                    }

                    PhoneNumberDigits = null;
                    EmailBorderColor = Color.Red;

                    return;
                }

                // Same exact-match rule as the phone confirmation.
                if (EMailText == ConfirmEMailText)
                {
                    ConfirmEmailBorderColor = Color.DodgerBlue;
                }
                else
                {
                    ConfirmEmailBorderColor = Color.Red;
                    return;
                }
            }

            // Update contact on DB
            RecipientAnomaly response;
            Recipient edded;
            // Cleared by any failed existence check. Both the phone and e-mail checks still run,
            // so two popups can appear on the same attempt.
            bool proceed = true;

            // Marks the view busy while the server checks and the save are in progress.
            IsBusy = true;

            // A held recipient means edit mode. Otherwise a new recipient is added.
            if (contact != null)
            {                
                // Runs for any non-empty phone entry, whether or not Mobile is checked. An
                // unchanged number skips the lookup through the short-circuit.
                if (!string.IsNullOrEmpty(PhoneNumberText))
                {
                    // Verify if recipient exists
                    if (PhoneNumberText != contact.PhoneNumber && await client.DoesRecipientExistsAsync(PhoneNumberText))
                    {
                        response = new RecipientAnomaly(ErrorConstants.PhoneNumberRegisteredKey);

                        await PopupPageHandlerService(response).ConfigureAwait(false);
                        proceed = false;
                    }
                    else
                    {
                        // The held recipient changes here, before the e-mail check. The edit is
                        // sent only if proceed is still true afterwards.
                        contact.PhoneNumber = PhoneNumberText;
                    }
                }

                // Same rule for a non-empty e-mail, checked whether or not E-mail is ticked.
                if (!string.IsNullOrEmpty(EMailText))
                {
                    // Verify if recipient exists
                    if (EMailText != contact.EMail && await client.DoesRecipientExistsAsync(EMailText))
                    {
                        response = new RecipientAnomaly(ErrorConstants.EmailRegisteredKey);

                        await PopupPageHandlerService(response).ConfigureAwait(false);
                        proceed = false;
                    }
                    else
                    {
                        contact.EMail = EMailText;
                    }
                }

                if (proceed)
                {
                    // Display names are composed as "First Last": FirstNameText "Ana" and
                    // LastNameText "Ruiz" give "Ana Ruiz" for both RecipientName and ContactName.
                    contact.FirstName = FirstNameText;
                    contact.LastName = LastNameText;
                    contact.SecurityQuestion = SecurityQuestionText;
                    contact.SecurityAnswer = SecurityAnswerText;
                    contact.RecipientName = $"{contact.FirstName} {contact.LastName}";
                    contact.ContactName = contact.RecipientName;

                    // Edit recipient
                    if (await client.EditRecipientAsync(contact))
                    {
                        // Busy is cleared before the success popup so the form is not shown as
                        // busy behind it.
                        IsBusy = false;

                        // Close activity
                        await PopupPageHandlerService(new RecipientAnomaly(ErrorConstants.RecipientSaveSuccessKey));

                        // The edited recipient is sent back as a JSON string under "newContact",
                        // along with a "previousPage" path for the contacts page.
                        var p = new NavigationParameters {
                            { "newContact", JsonHelper.ContactSerialize(contact) },
                            { "previousPage", "/P2PMainPage/NavigationPage/SendMoneyHomePageV2/NavigationPage/ContactNavigationPage/PeopleNavigationPage/PeopleTabContactsViewPage" }
                        };

                        // Returns to the contacts tab under the send-money home page.
                        await NavigationService.GoBackToAsync($"{AppPages.SendMoneyHomePageV2}/{AppPages.NavigationPage}/{AppPages.ContactNavigationPage}/{AppPages.PeopleNavigationPage}/{AppPages.PeopleTabContactsViewPage}", p).ConfigureAwait(false);
                    }
                }
            }
            else
            {
                // Check if new recipient already exists

                if (!string.IsNullOrEmpty(PhoneNumberText))
                {
                    // Verify if recipient exists
                    if (await client.DoesRecipientExistsAsync(PhoneNumberText))
                    {
                        // A new recipient has no stored values to compare against, so every
                        // non-empty phone or e-mail is looked up.
                        response = new RecipientAnomaly(ErrorConstants.PhoneNumberRegisteredKey);

                        await PopupPageHandlerService(response).ConfigureAwait(false);
                        proceed = false;
                    }
                }

                if (!string.IsNullOrEmpty(EMailText))
                {
                    // Verify if recipient exists
                    if (await client.DoesRecipientExistsAsync(EMailText))
                    {
                        response = new RecipientAnomaly(ErrorConstants.EmailRegisteredKey);

                        await PopupPageHandlerService(response).ConfigureAwait(false);
                        proceed = false;
                    }
                }

                if (proceed)
                {
                    // Prepare contact to be added
                    var p = new Recipient
                    {
                        FirstName = FirstNameText,
                        LastName = LastNameText,
                        EMail = EMailText,
                        PhoneNumber = PhoneNumberText,
                        SecurityQuestion = SecurityQuestionText,
                        SecurityAnswer = SecurityAnswerText
                    };
                    // Both the phone and e-mail entries are copied whatever the checkboxes say,
                    // and the names are composed the same way as in the edit path.
                    p.RecipientName = $"{p.FirstName} {p.LastName}";
                    p.ContactName = p.RecipientName;

                    // Call command to add recipient
                    edded = await client.AddRecipientAsync(p);

                    // Busy is cleared once AddRecipientAsync returns, before the popup.
                    IsBusy = false;

                    // Close activity
                    await PopupPageHandlerService(new RecipientAnomaly(ErrorConstants.RecipientSaveSuccessKey));

                    // Unlike the edit path, "newContact" here carries the Recipient object itself
                    // rather than its JSON string, so the receiving page gets a different payload
                    // type for the two cases.
                    await NavigationService.GoBackToAsync($"{AppPages.P2PMainPage}/{AppPages.NavigationPage}/{AppPages.SendMoneyHomePageV2}/" +
                        $"{AppPages.NavigationPage}/{AppPages.ContactNavigationPage}/{AppPages.PeopleNavigationPage}/" +
                        $"{AppPages.PeopleTabContactsViewPage}", new NavigationParameters { { "newContact", p }, }).ConfigureAwait(false);
                }
            }
        }

        /// <summary>
        /// Opens the searchable question list and nests the tap payload under "p", so the return
        /// data (condition, current value and serialized recipient) goes along unchanged. The
        /// caller does not await the returned task.
        /// </summary>
        private Task GoToSecurityQuestionsAsync(INavigationParameters p)
        {
            return NavigationService.NavigateAsync(
                $"{AppPages.SendMoneyNavigationPage}/{AppPages.SingleSelectItemViewWithSearchPage}",
                new NavigationParameters
                {
                    { "option", "SecurityQuestion" },
                    { "p", p }
                });
        }

        #endregion
    }
}
