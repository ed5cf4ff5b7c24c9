/*
 * Drives a setup screen where the user picks a low-balance alert threshold, chooses which verified
 * email addresses and push devices receive the alert, and saves the result. OnNavigatedTo builds a
 * working LBAResponse from the selected account and its matching entry in
 * Global.MainPage.LowBalanceResponses, then TurnOffErrors and SetButtonStates turn it into
 * bindable state: the amount, the button styles, the email list and the push devices. The preset
 * buttons and the custom entry update AlertAmount and mark the page as changed. SaveCommand
 * validates the amount, requires at least one delivery channel, writes the selections back into
 * lbaResponse and sends it through AlertClient. A delayed background check on iOS can enable push
 * server-side and refresh the shared MainPage collections; lbaResponse, alertClient, emails and
 * lbaPushNotification are shared by all these paths, so OnNavigatedTo has to run before any
 * command.
 */
using System;
using System.Collections.ObjectModel;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using RalreLia.ViewModels;
using Newtonsoft.Json;
using Prism.Navigation;
using RalreLia.Alerts.LowBalance.Models;
using Xamarin.CommunityToolkit.ObjectModel;
using Xamarin.Forms;
using Xamarin.Essentials;

namespace RalreLia.Alerts.LowBalance.ViewModels
{
    public class LowBalanceSetupPageViewModel : ViewModelBase
    {

        #region commands

        /// <summary>
        /// Cancel shows a leave-confirmation popup when isChanged is set; otherwise it goes
        /// straight back and clears the selection.
        /// </summary>
        readonly AsyncCommand cancelCommand;
        public AsyncCommand CancelCommand => cancelCommand;

        readonly AsyncCommand importantInfoCommand;
        public AsyncCommand ImportantInfoCommand => importantInfoCommand;

        readonly AsyncCommand saveCommand;
        public AsyncCommand SaveCommand => saveCommand;

        /// <summary>
        /// The command parameter is the preset amount as text, such as "250"; any string that
        /// matches no case selects the custom-amount option.
        /// </summary>
        readonly AsyncCommand<string> amountButtonCommand;
        public AsyncCommand<string> AmountButtonCommand => amountButtonCommand;

        /// <summary>
        /// Runs on every edit of the custom amount entry, so AlertAmount and the invalid styling
        /// track each keystroke.
        /// </summary>
        readonly AsyncCommand<TextChangedEventArgs> textChangedCommand;
        public AsyncCommand<TextChangedEventArgs> TextChangedCommand => textChangedCommand;

        readonly AsyncCommand appSettingsCommand;
        public AsyncCommand AppSettingsCommand => appSettingsCommand;

        readonly AsyncCommand contactInfoCommand;
        public AsyncCommand ContactInfoCommand => contactInfoCommand;
        #endregion

        #region viewmodel implementation

        /// <summary>
        /// Set to true by every amount button press and every custom-entry edit; cleared on
        /// entering the page and on both save outcomes. Cancel reads it to decide whether to warn
        /// before leaving.
        /// </summary>
        bool isChanged;
        /// <summary>
        /// The bindable properties here are set-only: each setter stores into its backing field
        /// through SetProperty so bindings see the change, and the class's own logic reads the
        /// backing fields directly.
        /// </summary>
        public bool IsChanged { set => SetProperty(ref isChanged, value); }

        /// <summary>
        /// One style per preset plus one for custom; PreSetButtonStates resets all of them to
        /// inactive and the caller then activates one. The amount-to-field pairing follows the
        /// switch cases: "250" activates Button25, "750" activates Button75 and "1000" activates
        /// Button10.
        /// </summary>
        Style button0;
        public Style Button0 { set => SetProperty(ref button0, value); }

        Style button10;
        public Style Button10 { set => SetProperty(ref button10, value); }

        Style button25;
        public Style Button25 { set => SetProperty(ref button25, value); }

        Style button50;
        public Style Button50 { set => SetProperty(ref button50, value); }

        Style button75;
        public Style Button75 { set => SetProperty(ref button75, value); }

        Style button100;
        public Style Button100 { set => SetProperty(ref button100, value); }

        Style button200;
        public Style Button200 { set => SetProperty(ref button200, value); }

        Style buttonOther;
        public Style ButtonOther { set => SetProperty(ref buttonOther, value); }

        double buttonFontSize;
        public double ButtonFontSize { set => SetProperty(ref buttonFontSize, value); }

        /// <summary>
        /// Bindable, filtered copy of lbaResponse's email addresses; each item's IsSelected holds
        /// the user's choice, which UpdateAlertAmount copies back by matching the address text.
        /// </summary>
        ObservableCollection<LBAEmailAddress> emails;
        public ObservableCollection<LBAEmailAddress> Emails { set => SetProperty(ref emails, value); }

        /// <summary>
        /// The account being configured. OnNavigatedTo reads its members and assigns its
        /// LowBalanceResponse without null checks, so it must be set before navigation arrives
        /// here.
        /// </summary>
        LowBalanceAccount selectedItem;
        public LowBalanceAccount SelectedItem { set => SetProperty(ref selectedItem, value); }

        Color customAmountBorderColor;
        public Color CustomAmountBorderColor { set => SetProperty(ref customAmountBorderColor, value); }

        /// <summary>
        /// Push-device selection state, rebuilt from lbaResponse.PushNotification in TurnOffErrors
        /// and again after the iOS enable check; save reads DevicePushEnabled and each device's
        /// IsSelected from it.
        /// </summary>
        LBAPushNotification lbaPushNotification;
        public LBAPushNotification LBAPushNotification { set => SetProperty(ref lbaPushNotification, value); }

        bool noVerifiedEmails;
        public bool NoVerifiedEmails { set => SetProperty(ref noVerifiedEmails, value); }

        string emailErrorText;
        public string EmailErrorText { set => SetProperty(ref emailErrorText, value); }

        /// <summary>
        /// Validation flags for the page: push, email and custom amount. TurnOffErrors clears all
        /// three; the custom-amount flag is also set by the entry handler, save and
        /// SetButtonStates.
        /// </summary>
        bool isPushNotificationlInValid;
        public bool IsPushNotificationlInValid { set => SetProperty(ref isPushNotificationlInValid, value); }

        bool isEmailInValid;
        public bool IsEmailInValid { set => SetProperty(ref isEmailInValid, value); }

        bool isCustomAmountInValid;
        public bool IsCustomAmountInValid { set => SetProperty(ref isCustomAmountInValid, value); }

        /// <summary>
        /// True while the custom entry is the active option; UpdateAlertAmount reads it to decide
        /// what goes into lbaResponse.CustomAmount.
        /// </summary>
        bool isAmountCustom;
        public bool IsAmountCustom { set => SetProperty(ref isAmountCustom, value); }

        /// <summary>
        /// The thickness, size and radius are assigned only on the invalid-amount paths in save and
        /// SetButtonStates.
        /// </summary>
        Thickness preSetThickness;
        public Thickness PreSetThickness { set => SetProperty(ref preSetThickness, value); }

        double presetSize;
        public double PresetSize { set => SetProperty(ref presetSize, value); }

        double presetRadius;
        public double PresetRadius { set => SetProperty(ref presetRadius, value); }

        string deviceName;
        public string DeviceName { set => SetProperty(ref deviceName, value); }

        /// <summary>
        /// Text of the chosen threshold: a bare number for presets, or a currency-formatted string
        /// for a custom value. It is null whenever no usable amount is selected, such as custom
        /// mode with an empty, zero or over-limit entry.
        /// </summary>
        string alertAmount;
        public string AlertAmount { set => SetProperty(ref alertAmount, value); }

        /// <summary>
        /// Created anew on each OnNavigatedTo with the current access token; used by save and by
        /// the iOS push check.
        /// </summary>
        AlertClient alertClient;

        /// <summary>
        /// Captured once from the current culture; it supplies the currency format for custom
        /// amounts and the decimal separator that save checks and replaces.
        /// </summary>
        readonly NumberFormatInfo ni;

        /// <summary>
        /// Working copy of the alert settings for the selected account: built in OnNavigatedTo,
        /// changed by UpdateAlertAmount and sent by SaveLowBalanceDetails.
        /// </summary>
        LBAResponse lbaResponse;

        #endregion

        #region constructor

        public LowBalanceSetupPageViewModel(INavigationService navigationService)
            : base(navigationService)
        {
            ni = CultureInfo.CurrentCulture.NumberFormat;
            // Begins with no amount; SetButtonStates assigns the real one once OnNavigatedTo has
            // built lbaResponse.
            AlertAmount = null;

            cancelCommand = new AsyncCommand(async () =>
            {
                if (isChanged)
                {
                    string message = TextResources.Alerts_Lba_SetupPage_Alert_LeaveMessage;
                    string btnConfirm = TextResources.Alerts_Lba_SetupPage_Alert_LeaveStay;
                    string btnCancel = TextResources.Alerts_Lba_SetupPage_Alert_LeaveButton;

                    bool isTitle = false;

                    var navParam = new NavigationParameters();
                    // The OK and cancel results of the popup both go to the same callback,
                    // OnDisplayAlertResult.
                    navParam.Add(BaseChildViewModel.OkNavigationKey, OnDisplayAlertResult);
                    navParam.Add(BaseChildViewModel.CancelNavigationKey, OnDisplayAlertResult);

                    navParam.Add(BaseChildViewModel.DisplayTitle, isTitle);
                    navParam.Add(BaseChildViewModel.DisplayMessage, message);
                    navParam.Add(BaseChildViewModel.DisplayOkText, btnConfirm);
                    navParam.Add(BaseChildViewModel.DisplayCancelText, btnCancel);

                    // When the popup opens, this command does nothing further. Only when
                    // navigation to the popup fails does it leave the page without asking.
                    var result = await navigationService.NavigateAsync(nameof(AlertPopup), navParam);
                    if (!result.Success)
                    {
                        await navigationService.GoBackAsync();
                        SelectedItem = null;
                    }
                }
                else
                {
                    await navigationService.GoBackAsync();
                    SelectedItem = null;
                }


            });
            importantInfoCommand = new AsyncCommand(async () =>
            {
                // DisplayView receives a one-element option array, so it shows only the
                // low-balance explanation.
                var position = new DisplayOption[] { DisplayOption.LowBalanceExplanationCharacter };
                var navParam = new NavigationParameters();
                navParam.Add(DisplayView.DisplayPositions, position);

                var result = await navigationService.NavigateAsync(nameof(DisplayView), navParam);

                // Only a NavigationException whose mode is New is passed to Handled(); any other
                // failure in the result is not acted on here.
                if ((NavigationMode.New == (result.Exception as Exceptions.NavigationException)?.NavigationMode))
                {
                    ((Exceptions.NavigationException)result.Exception)?.Handled();
                }
            });

            saveCommand = new AsyncCommand(ExecuteSaveCommand);

            // Each preset case sets the amount text, resets every style, activates one style and
            // leaves custom mode; for example, "250" gives AlertAmount "250" with Button25 active.
            // The default case switches to custom mode with a null amount, which waits for the
            // entry to supply a value.
            amountButtonCommand = new AsyncCommand<string>(arg1 =>
            {
                switch (arg1)
                {
                    case "0":
                        AlertAmount = "0";
                        PreSetButtonStates();
                        Button0 = CommandStyles.GhostActive;
                        IsAmountCustom = false;
                        break;

                    case "50":
                        AlertAmount = "50";
                        PreSetButtonStates();
                        IsAmountCustom = false;
                        Button50 = CommandStyles.GhostActive;
                        break;
                    case "100":
                        AlertAmount = "100";
                        PreSetButtonStates();
                        IsAmountCustom = false;
                        Button100 = CommandStyles.GhostActive;
                        break;
                    case "200":
                        AlertAmount = "200";
                        PreSetButtonStates();
                        IsAmountCustom = false;
                        Button200 = CommandStyles.GhostActive;
                        break;
                    case "250":
                        AlertAmount = "250";
                        PreSetButtonStates();
                        IsAmountCustom = false;
                        Button25 = CommandStyles.GhostActive;
                        break;
                    case "750":
                        AlertAmount = "750";
                        PreSetButtonStates();
                        IsAmountCustom = false;
                        Button75 = CommandStyles.GhostActive;
                        break;
                    case "1000":
                        AlertAmount = "1000";
                        PreSetButtonStates();
                        IsAmountCustom = false;
                        Button10 = CommandStyles.GhostActive;
                        break;
                    default:
                        PreSetButtonStates();
                        IsAmountCustom = true;
                        ButtonOther = CommandStyles.GhostActive;
                        AlertAmount = null;
                        break;
                }

                // Every press marks the page changed, including pressing the option that is
                // already active.
                IsChanged = true;
                return Task.CompletedTask;
            });

            textChangedCommand = new AsyncCommand<TextChangedEventArgs>(arg1 =>
            {
                // A failed TryParse leaves val at 0, so empty text, text that is not a whole
                // number such as "12.5", and values beyond the long range all fall into the first
                // branch.
                long.TryParse(arg1.NewTextValue, out long val);
                // Below 1 the amount is cleared but not flagged invalid: typing "" or "0" gives a
                // null AlertAmount and a neutral border.
                if (val < 1)
                {
                    AlertAmount = null;
                    IsCustomAmountInValid = false;
                    CustomAmountBorderColor = Global.SecureTheme.Color0;
                    IsChanged = true;
                    return Task.CompletedTask;
                }
                else if (val > Global.maxAlertValue)
                {
                    IsCustomAmountInValid = true;
                    AlertAmount = null;
                    ButtonOther = CommandStyles.GhostInvalid;
                    CustomAmountBorderColor = Global.SecureTheme.Color1;
                    IsChanged = true;
                    return Task.CompletedTask;
                }
                else
                {
                    // Formats the value as currency with no decimals in the current culture, so 75
                    // becomes "$75" under en-US; a "US$" symbol is shortened to "$".
                    AlertAmount = string.Format(ni, "{0:C0}", val).Replace("US$", "$");
                    ButtonOther = CommandStyles.GhostActive;
                    IsCustomAmountInValid = false;
                    CustomAmountBorderColor = Global.SecureTheme.Color3;
                    IsChanged = true;
                    return Task.CompletedTask;
                }
            });

            appSettingsCommand = new AsyncCommand(() =>
            {
                // AppInfo.ShowSettingsUI opens the operating system's settings page for this app.
                AppInfo.ShowSettingsUI();
                return Task.CompletedTask;
            });

            contactInfoCommand = new AsyncCommand(async () =>
            {

                // Launcher.TryOpenAsync hands the tel: URI to the platform dialer and returns
                // false instead of throwing when nothing can open it.
                string url = "tel:18005550100";

                bool success = await Launcher.TryOpenAsync(url);
            });

        }

        #endregion

        #region public implementation

        /// <summary>
        /// Waits 500 ms on a thread-pool thread, then starts CheckPushEnabledAsync without awaiting
        /// it. OnNavigatedTo calls this before it assigns lbaResponse, which the check reads, so
        /// the check relies on that delay for the assignment to finish first.
        /// </summary>
        public void CheckPushEnabled()
        {
            Task.Run(async () =>
            {
                await Task.Delay(500);
                CheckPushEnabledAsync().FireAndForgetSafeAsync();
            }).FireAndForgetSafeAsync();
        }

        /// <summary>
        /// Besides clearing the three invalid flags, it copies the saved amount back into
        /// AlertAmount and rebuilds Emails and LBAPushNotification from lbaResponse.
        /// </summary>
        void TurnOffErrors()
        {
            AlertAmount = lbaResponse.Account.AlertAmount;
            IsPushNotificationlInValid = false;
            IsEmailInValid = false;
            IsCustomAmountInValid = false;
            // An address is kept only if its trimmed text matches the address pattern, it is at
            // most 254 characters long and its Status, uppercased, contains "VERIFIED". Each kept
            // address becomes a new LBAEmailAddress carrying its enabled flag.
            Emails = new ObservableCollection<LBAEmailAddress>((from x in lbaResponse.Email.EmailAddresses
                                                                where Regex.IsMatch(x.EmailAddress.Trim(), @"\A(?:[a-z0-9!#$%&'*+/=?^_`{|}~-]+(?:\.[a-z0-9!#$%&'*+/=?^_`{|}~-]+)*@(?:[a-z0-9](?:[a-z0-9-]*[a-z0-9])?\.)+[a-z0-9](?:[a-z0-9-]*[a-z0-9])?)\Z") &&
                                                                      x.EmailAddress.Length <= 254 &&
                                                                      x.Status.ToUpper().Contains("VERIFIED")
                                                                select new LBAEmailAddress(x.EmailAddress, x.IsEnabled)));
            // When the filter leaves no addresses, the page shows the not-verified message held in
            // EmailErrorText.
            NoVerifiedEmails = !emails.Any();
            EmailErrorText = TextResources.Alerts_Lba_SetupPage_Error_NotVerified;
            // Each checkbox starts from the address's saved enabled flag.
            foreach (var email in emails)
            {
                email.IsSelected = email.IsEnabled;
            }

            // The new push object receives this view model along with the device list and both
            // enabled flags from lbaResponse.
            LBAPushNotification = new LBAPushNotification(lbaResponse.PushNotification.DevicePushEnabled,
                lbaResponse.PushNotification.IsEnabled, lbaResponse.PushNotification.Devices, this);
        }
        #endregion
        /// <summary>
        /// Save has three outcomes: an amount that fails the separator check shows the invalid
        /// styling; no delivery channel opens the error page; otherwise the selections are written
        /// into lbaResponse, sent, and the page goes back.
        /// </summary>
        async Task ExecuteSaveCommand()
        {
            if (ni.DigitDecimalSeparatorValid(alertAmount, out double _1))
            {
                // Swaps the culture's currency decimal separator for ".", so "12,5" under a
                // culture that uses a comma becomes "12.5" before it is stored.
                AlertAmount = alertAmount.Replace(ni.CurrencyDecimalSeparator, ".");
                //check if devices are selected and pushenabled is not set to true
                if ((!lbaPushNotification.DevicePushEnabled ||
                        (!(lbaPushNotification?.Devices?.Any(m => m?.IsSelected == true)).GetValueOrDefault() && lbaPushNotification.DevicePushEnabled)) &&
                     !(from x in emails where x.IsSelected == true select x).Any())
                {
                    // The changed flag is cleared before the error page opens, so cancelling
                    // afterwards leaves without the confirmation popup.
                    IsChanged = false;

                    await navigationService.NavigateAsync(nameof(ErrorView), new NavigationParameters
                    {
                        {ErrorViewModel.TitleKey, TextResources.Alerts_Lba_SetupPage_ErrorSave_Title },
                        {ErrorViewModel.ActionKey, TextResources.Alerts_Lba_SetupPage_ErrorSave_Action},
                        {ErrorViewModel.DescriptionKey, TextResources.Alerts_Lba_SetupPage_ErrorSave_Message},
                        {ErrorViewModel.RetryIsVisibleKey, false},
                        {ErrorViewModel.HideCancelKey, true}
                    });
                }
                else
                {
                    // The selections must be copied into lbaResponse before SaveLowBalanceDetails,
                    // because that call sends lbaResponse as it stands.
                    await UpdateAlertAmount(alertAmount);

                    await alertClient.SaveLowBalanceDetails(lbaResponse);

                    IsChanged = false;
                    // Goes back only after the save call completes.
                    await navigationService.GoBackAsync();
                }
            }
            else
            {
                // An amount that fails the check gets the same invalid styling as an over-limit
                // custom entry, and is cleared.
                IsCustomAmountInValid = true;
                AlertAmount = null;
                ButtonOther = CommandStyles.GhostInvalid;
                CustomAmountBorderColor = Global.SecureTheme.Color1;
                PreSetThickness = Global.SecureTheme.VerySmallThickness;
                PresetSize = 20.0;
                PresetRadius = 24.0;
            }
        }
        #region private implementation

        /// <summary>
        /// Both branches set Account.AlertAmount from the alertAmount field. CustomAmount takes the
        /// field in custom mode and the parameter otherwise; save passes alertAmount as the
        /// parameter, so from that path both branches store the same text.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Base Class", "CA1031:Do not catch general exception types", Justification = "N/A")]
        async Task UpdateAlertAmount(string amount)
        {
            //if it's custom - use the amount from the entry field
            //else use what they picked for their amount
            if (isAmountCustom)
            {
                lbaResponse.Account.AlertAmount = alertAmount;
                //save new value for the screen
                lbaResponse.CustomAmount = alertAmount;

            }
            else
            {
                lbaResponse.Account.AlertAmount = alertAmount;
                lbaResponse.CustomAmount = amount;
            }

            // Addresses are matched on exact text. Addresses left out of Emails by the filter keep
            // their current IsEnabled.
            foreach (var email in emails)
            {
                foreach (var item in lbaResponse.Email.EmailAddresses)
                {
                    if (item.EmailAddress == email.EmailAddressText)
                        item.IsEnabled = email.IsSelected;
                }
            }

            // set all devices to no to save them
            foreach (var device in lbaResponse.PushNotification.Devices)
            {
                // Every device in lbaResponse starts as disabled, so only the currently selected
                // ones end up enabled.
                device.IsEnabled = false;
            }
            // set the ones selected to yes
            foreach (var device in lbaPushNotification.Devices)
            {
                if (device.IsSelected)
                {
                    // The lookup result is used without a null check, so every selected device has
                    // to exist in lbaResponse.PushNotification.Devices with the same DeviceId.
                    lbaResponse.PushNotification.Devices.
                        FirstOrDefault(d => d.DeviceId.Equals(device.DeviceId))
                        .IsEnabled = true;
                }
            }
        }

        /// <summary>
        /// Runs only on iOS, compared case-insensitively, and only while lbaResponse has push
        /// disabled. It enables push server-side, reloads devices, contacts and accounts, merges
        /// them into the shared state and rebuilds the push selection.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Naming Rules", "SA1118:Parameter must not span multiple lines", Justification = "Reviewed.")]
        async Task CheckPushEnabledAsync()
        {
            if (lbaResponse.PushNotification.IsEnabled == false &&
                Device.RuntimePlatform.ToUpperInvariant().Equals(Device.iOS.ToUpperInvariant(), StringComparison.Ordinal))
            {
                // ConfigureAwait(false) lets the following awaits resume off the main thread,
                // which is why the state updates below are marshalled with
                // InvokeOnMainThreadAsync.
                await alertClient.PatchLowBalanceEnableStatus(lbaResponse, true)
                    .ConfigureAwait(false);

                var alertDevices = await alertClient.GetAlertDeviceRegistration()
                    .ConfigureAwait(false);

                var alertContacts = await alertClient.GetAlertContacts()
                    .ConfigureAwait(false);

                var lbaAccounts = await alertClient.GetLowBalanceAccounts()
                    .ConfigureAwait(false);

                // Applied in this order: devices, then contacts, then accounts. The selected item
                // is first pointed back at the working lbaResponse.
                await Device.InvokeOnMainThreadAsync(() =>
                {
                    selectedItem.LowBalanceResponse = lbaResponse;
                    SaveDevicesAlerts(alertDevices);
                    SaveAlertContacts(alertContacts);
                    SaveLBAAccounts(lbaAccounts);
                });

                LBAPushNotification = new LBAPushNotification(lbaResponse.PushNotification.DevicePushEnabled,
                    lbaResponse.PushNotification.IsEnabled, lbaResponse.PushNotification.Devices, this);
            }
        }
        /// <summary>
        /// Merges the account list into MainPage.LowBalanceResponses. Entries whose account id is
        /// missing from the response are removed, compared ordinally. Each "DDA" account whose id,
        /// after Crypto.DecryptStringAES, matches a demand deposit account in the summary is then
        /// either added as a new entry or used to refresh the existing one.
        /// </summary>
        void SaveLBAAccounts(AlertAccountAnomalyCollection response)
        {
            if (response != null && response.AlertAccounts != null)
            {
                //remove any possible account that got deleted
                MainPage?.LowBalanceResponses?.RemoveAll(x => response.AlertAccounts.FirstOrDefault(y => y.AccountId.Equals(x.Account.AccountId, StringComparison.Ordinal)) == null);
                foreach (var device in response.AlertAccounts.Where(pr => pr.AlertProductTypeCode == "DDA"))
                {
                    // Only response accounts that match a demand deposit account in
                    // Global.AccountsSummary are processed; the rest are skipped.
                    AllAccountBalance alertAccount = Global.AccountsSummary.DemandDepositAccounts.FirstOrDefault(pr => pr.AccountId == Crypto.DecryptStringAES(device.AccountId, Global.EncryptionKey, true));

                    if (alertAccount != null)
                    {
                        LowBalanceResponse alertResponse = MainPage.LowBalanceResponses.FirstOrDefault(pr => pr.Account.AccountId == alertAccount.AccountId);
                        LowBalanceAccount lbaAccount;
                        // A new entry starts with AlertAmount "0" and the response's email list.
                        // The refresh block below runs only for entries that already existed, so
                        // its decryption and amount update do not touch a new entry.
                        if (alertResponse == null)
                        {
                            lbaAccount = new LowBalanceAccount
                            {
                                NickName = alertAccount.NickName,
                                AccountNumberLast4 = alertAccount.AccountNumberLast4,
                                AccountType = "01",
                                IsAlertAvailable = true,
                                LowBalanceResponse = new LowBalanceResponse
                                {
                                    Account = new Core.Common.Public.Alerts.AlertAccount
                                    {
                                        AccountId = alertAccount.AccountId,
                                        AccountNumberLast4 = alertAccount.AccountNumberLast4,
                                        ProductTypeCode = alertAccount.AccountType,
                                        NickName = alertAccount.NickName,
                                        AlertAmount = "0"
                                    },
                                    Response = new MFAResponse
                                    {
                                        ResponseMessage = null as string,
                                        ResponseStatus = BankServiceCallStatus.Success,
                                        StatusCode = System.Net.HttpStatusCode.OK
                                    },
                                    Email = new Core.Common.Public.Alerts.AlertContactCollection
                                    {
                                        IsEnabled = true,
                                        EmailAddresses = response.AlertAccounts.FirstOrDefault(acc => acc.AccountId == device.AccountId)?.EmailAddresses
                                    }

                                }
                            };

                            // The new entry's toggle follows the response's enabled flag, and its
                            // LowBalanceResponse is added to the shared list.
                            lbaAccount.IsToggled = device.IsEnabled;
                            MainPage.LowBalanceResponses.Add(lbaAccount.LowBalanceResponse);
                        }
#pragma warning disable SA1119 // Statement must not use unnecessary parenthesis
                        else if (!(alertResponse is null))
#pragma warning restore SA1119 // Statement must not use unnecessary parenthesis
                        {
                            lbaAccount = new LowBalanceAccount
                            {
                                NickName = alertResponse.Account.NickName,
                                AccountNumberLast4 = alertResponse.Account.AccountNumberLast4,
                                AccountType = alertResponse.Account.ProductTypeCode,
                                IsAlertAvailable = true,
                                LowBalanceResponse = alertResponse
                            };
                        }

                        if (alertResponse != null)
                        {
                            // Looks up the same account again by its response id to copy the alert
                            // id, the email list and the balance amount into the existing entry.
                            AlertDevice requestDevice = response.AlertAccounts.FirstOrDefault(acc => acc.AccountId == device.AccountId);
                            alertResponse.Account.AlertId = requestDevice.AlertId;
                            alertResponse.Account.LowBalanceAlertEnabled = requestDevice != null;
                            alertResponse.Email.EmailAddresses = requestDevice.EmailAddresses;
                            if (alertResponse.Email.EmailAddresses != null)
                                foreach (AlertEmailAddress email in alertResponse.Email.EmailAddresses)
                                {
                                    // Replaces each address in place with its decrypted text; the
                                    // list is the one taken from the response.
                                    email.EmailAddress = Crypto.DecryptStringAES(email.EmailAddress, Global.EncryptionKey, true);
                                }
                            alertResponse.Account.LowBalanceAlertEnabled = requestDevice != null;
                            alertResponse.Account.AlertAmount = requestDevice.AlertBalanceAmount;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Applies the contact list to the email addresses of the first cached LowBalanceResponse.
        /// An "AL" contact found there by its decrypted address is removed unless it is enabled,
        /// primary and verified, in which case the stored address is marked enabled. Afterwards
        /// Emails is rebuilt from lbaResponse using the same filter as TurnOffErrors.
        /// </summary>
        void SaveAlertContacts(AlertContactAnomalyCollection response)
        {
            if (response != null && response.AlertContacts != null)
            {
                foreach (var device in response.AlertContacts.Where(pr => pr.AlertClassType == "AL"))
                {
                    var originalEmail = MainPage?.LowBalanceResponses?.FirstOrDefault()?.Email?.EmailAddresses?.FirstOrDefault(pr => pr.EmailAddress == ((App)Application.Current).CypherCipher.DecryptStringAES(device.EmailAddress, Global.EncryptionKey, true));

                    // This condition and the next are complementary, so each matched address is
                    // either removed or enabled, never both.
                    if (originalEmail != null && (!device.IsEnabled || !device.IsPrimary || !device.IsVerified))
                    {
                        MainPage?.LowBalanceResponses?.FirstOrDefault().Email.EmailAddresses.RemoveAll(emailAddress => emailAddress.EmailAddress == ((App)Application.Current).CypherCipher.DecryptStringAES(device.EmailAddress, Global.EncryptionKey, true));
                    }
                    if (originalEmail != null && device.IsEnabled && device.IsPrimary && device.IsVerified)
                    {
                        originalEmail.IsEnabled = true;
                    }
                }

                // The source is lbaResponse.Email.EmailAddresses; the filter matches TurnOffErrors
                // except that Status is uppercased with the invariant culture.
                Emails = new ObservableCollection<LBAEmailAddress>(
                                    (from x in lbaResponse.Email.EmailAddresses
                                     where Regex.IsMatch(x.EmailAddress.Trim(),
                                        @"\A(?:[a-z0-9!#$%&'*+/=?^_`{|}~-]+(?:\.[a-z0-9!#$%&'*+/=?^_`{|}~-]+)*@(?:[a-z0-9](?:[a-z0-9-]*[a-z0-9])?\.)+[a-z0-9](?:[a-z0-9-]*[a-z0-9])?)\Z") &&
                                            x.EmailAddress.Length <= 254 &&
                                            x.Status.ToUpperInvariant().Contains("VERIFIED")
                                     select new LBAEmailAddress(x.EmailAddress, x.IsEnabled)));
                EmailErrorText = TextResources.Alerts_Lba_SetupPage_Error_NotVerified;



                // Null items are skipped when restoring each checkbox from the enabled flag.
                foreach (var email in emails.Where(em => em != null))
                {
                    email.IsSelected = email.IsEnabled;
                }
            }
        }
        /// <summary>
        /// Merges the device list into MainPage.LowBalanceResponses. Entries whose device id is
        /// absent from the response are removed. Each "AL" device is then added as a new entry with
        /// a single decrypted email address, or copied field by field into the entry that already
        /// has that id.
        /// </summary>
        void SaveDevicesAlerts(Core.Common.Public.Alerts.IAlertDeviceCollection response)
        {
            if (response != null && response.AlertDevices != null)
            {
                //remove any possible device that got deleted
                MainPage?.LowBalanceResponses?.RemoveAll(x => response.AlertDevices.FirstOrDefault(y => y.DeviceId.Equals(x.Device?.DeviceId, StringComparison.Ordinal)) == null);
                foreach (var device in response.AlertDevices.Where(pr => pr.AlertClassTypeCode == "AL"))
                {
                    // Any entry the removal above kept had a Device whose id matched the response,
                    // so pr.Device is non-null here.
                    if (MainPage?.LowBalanceResponses?.FirstOrDefault(pr => pr.Device.DeviceId == device.DeviceId) == null)
                    {
                        MainPage?.LowBalanceResponses?.Add(new LowBalanceResponse
                        {
                            Device = new Core.Common.Public.Alerts.AlertDevice
                            {
                                DeviceId = device.DeviceId,
                                DeviceName = device.DeviceName,
                                DeviceTypeCode = device.DeviceTypeCode,
                                AlertStatusCodeId = device.AlertStatusCodeId,
                                AlertClassTypeCode = device.AlertClassTypeCode
                            },
                            Email = new Core.Common.Public.Alerts.AlertContactCollection
                            {
                                AlertTypeCodeId = device.AlertTypeCodeId,
                                IsEnabled = true,
                                EmailAddresses = new List<Core.Common.Abstracts.IAlertEmailAddress>
                                {
                                    new Core.Common.Public.Alerts.AlertEmailAddress
                                    {
                                        EmailAddress = ((App)Application.Current).CypherCipher.DecryptStringAES(device.EmailAddress, Global.EncryptionKey, true),
                                        IsEnabled = device.IsEnabled
                                    }
                                }
                            }
                        });
                    }
                    else
                    {
                        LowBalanceResponse alertResponse = MainPage.LowBalanceResponses.FirstOrDefault(pr => pr.Device.DeviceId == device.DeviceId);
                        if (alertResponse != null)
                        {
                            alertResponse.Device.DeviceId = device.DeviceId;
                            alertResponse.Device.DeviceName = device.DeviceName;
                            alertResponse.Device.DeviceTypeCode = device.DeviceTypeCode;
                            alertResponse.Device.AlertStatusCodeId = device.AlertStatusCodeId;
                            alertResponse.Device.AlertClassTypeCode = device.AlertClassTypeCode;
                            alertResponse.Email.AlertTypeCodeId = device.AlertTypeCodeId;
                            // Only the first email address of an existing entry is refreshed; an
                            // empty or null list is left as it is.
                            if (alertResponse.Email.EmailAddresses != null &&
                                alertResponse.Email.EmailAddresses.Count >= 1)
                            {
                                alertResponse.Email.EmailAddresses[0].EmailAddress = ((App)Application.Current).CypherCipher.DecryptStringAES(device.EmailAddress, Global.EncryptionKey, true);
                                alertResponse.Email.EmailAddresses[0].IsEnabled = device.IsEnabled;
                            }
                        }
                    }
                }
            }

        }
        /// <summary>
        /// Order matters here: the delayed push check starts first, the flags are reset, then
        /// lbaResponse is rebuilt, and finally TurnOffErrors and SetButtonStates project it onto
        /// the page. LowBalanceResponse is set to null just before the check, so the rebuild below
        /// runs on every arrival.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Base Class", "CA1031:Do not catch general exception types", Justification = "N/A")]
        public override void OnNavigatedTo(INavigationParameters parameters)
        {
            NavDataListener = null;
            CheckPushEnabled();
            selectedItem.LowBalanceResponse = null as LowBalanceResponse;
            IsChanged = false;
            ButtonFontSize = 13.0;
            IsAmountCustom = false;
            IsCustomAmountInValid = false;
            if (selectedItem.LowBalanceResponse is null)
            {
                DeviceName = DeviceInfo.Name;
                DeviceName = deviceName.WhiteSpaces();

                // Each arrival creates a client with the current access token from
                // Global.BasicMFAAuthResponse.
                alertClient = new AlertClient(((App)Application.Current).CypherCipher, Global.BasicMFAAuthResponse.AccessToken);
                LowBalanceResponse temp = null;
                lbaResponse = null;
                // make temporary lowbalance response
                temp = ObjectCopier.Clone(Global.MainPage.LowBalanceResponses?.FirstOrDefault(acc => acc.Account.AccountId == selectedItem.AccountId));

                // The account identity always comes from selectedItem, while the amount, device
                // and email details come from temp through null-conditionals, so a missing temp
                // leaves them null.
                lbaResponse = new LBAResponse
                {
                    CustomAmount = temp?.CustomAmount,
                    Account = new Core.Common.Public.Alerts.AlertAccount
                    {
                        AccountId = selectedItem.AccountId,
                        AccountNumberLast4 = selectedItem.AccountNumberLast4,
                        ProductTypeCode = selectedItem.AccountType,
                        NickName = selectedItem.NickName,
                        AlertAmount = temp?.Account?.AlertAmount,
                        LowBalanceAlertEnabled = temp?.Account?.LowBalanceAlertEnabled
                    },
                    Device = temp?.Device,
                    Response = new MFAResponse
                    {
                        ResponseMessage = null as string,
                        ResponseStatus = BankServiceCallStatus.Success,
                        StatusCode = System.Net.HttpStatusCode.OK
                    },
                    Email = new Core.Common.Public.Alerts.AlertContactCollection
                    {
                        EmailAddresses = temp?.Email?.EmailAddresses,
                        AlertTypeCodeId = temp?.Email?.AlertTypeCodeId,
                        IsEnabled = temp?.Email?.IsEnabled,
                        Response = temp?.Email?.Response
                    }
                };

                // From here on the selected item and this view model share the same working
                // response.
                selectedItem.LowBalanceResponse = lbaResponse;

                // With no cached entry, a default device is built from Global.DeviceId. Its type
                // is ANDROID when the id holds exactly 6 ASCII letters and IOS otherwise, so an id
                // with 5 or 7 letters counts as IOS.
                if (temp is null)
                {
                    lbaResponse.Account = lbaResponse.Account ?? new Core.Common.Public.Alerts.AlertAccount();
                    lbaResponse.Device = new Core.Common.Public.Alerts.AlertDevice
                    {
                        DeviceId = Global.DeviceId,
                        DeviceName = deviceName.WhiteSpaces(),
                        DeviceTypeCode = Regex.Matches(Global.DeviceId, @"[a-zA-Z]").Count == 6 ? CommunicationService.Communication.Constants.ANDROID : CommunicationService.Communication.Constants.IOS,
                        AlertStatusCodeId = "AL",
                        AlertClassTypeCode = "AL",
                    };
                    // The default email list holds only the primary address from the accounts
                    // summary, under alert type "LBA".
                    lbaResponse.Email = new Core.Common.Public.Alerts.AlertContactCollection
                    {
                        AlertTypeCodeId = "LBA",
                        EmailAddresses = new List<Core.Common.Abstracts.IAlertEmailAddress>
                                {
                                    new Core.Common.Public.Alerts.AlertEmailAddress{EmailAddress = Global.AccountsSummary.PMA.PrimaryEmailAddress }
                                },
                        IsEnabled = true
                    };

                }
                else
                {
                    lbaResponse.Email.EmailAddresses = temp.Email.EmailAddresses;
                }
            }
            // TurnOffErrors sets AlertAmount from the saved account, and SetButtonStates then
            // replaces it with the normalized preset or the formatted custom value.
            TurnOffErrors();

            SetButtonStates();
        }

        /// <summary>
        /// Resets all eight amount styles to inactive so that exactly one can then be made active.
        /// </summary>
        void PreSetButtonStates()
        {
            Button0 = CommandStyles.GhostInactive;
            Button10 = CommandStyles.GhostInactive;
            Button25 = CommandStyles.GhostInactive;
            Button50 = CommandStyles.GhostInactive;
            Button75 = CommandStyles.GhostInactive;
            Button100 = CommandStyles.GhostInactive;
            Button200 = CommandStyles.GhostInactive;
            ButtonOther = CommandStyles.GhostInactive;
        }

        /// <summary>
        /// A null saved amount opens custom mode with a blank entry. Otherwise the amount selects a
        /// preset or falls into custom, where values over Global.maxAlertValue get the invalid
        /// styling and the rest are shown formatted as currency.
        /// </summary>
        void SetButtonStates()
        {
            PreSetButtonStates();

            //if the amount is not defined it needs to default to custom with a blank box
            if (lbaResponse.Account.AlertAmount == null)
            {
                IsAmountCustom = true;
                ButtonOther = CommandStyles.GhostActive;
                AlertAmount = null;
            }
            else
            {
                // Parsing and reprinting in the current culture normalizes the text, so "100.00"
                // under en-US becomes "100" and matches its preset. Text that does not parse makes
                // double.Parse throw a FormatException.
                var alertAmount = double.Parse(lbaResponse.Account.AlertAmount, CultureInfo.CurrentCulture)
                    .ToString(CultureInfo.CurrentCulture);

                switch (alertAmount)
                {
                    case "0":
                        AlertAmount = "0";
                        Button0 = CommandStyles.GhostActive;
                        IsAmountCustom = false;
                        break;

                    case "50":
                        AlertAmount = "50";
                        Button50 = CommandStyles.GhostActive;
                        IsAmountCustom = false;
                        break;
                    case "100":
                        AlertAmount = "100";
                        Button100 = CommandStyles.GhostActive;
                        IsAmountCustom = false;
                        break;
                    case "200":
                        AlertAmount = "200";
                        Button200 = CommandStyles.GhostActive;
                        IsAmountCustom = false;
                        break;
                    case "250":
                        AlertAmount = "250";
                        Button25 = CommandStyles.GhostActive;
                        IsAmountCustom = false;
                        break;
                    case "750":
                        AlertAmount = "750";
                        Button75 = CommandStyles.GhostActive;
                        IsAmountCustom = false;
                        break;
                    case "1000":
                        AlertAmount = "1000";
                        Button10 = CommandStyles.GhostActive;
                        IsAmountCustom = false;
                        break;
                    default:
                        IsAmountCustom = true;
                        ButtonOther = CommandStyles.GhostActive;
                        // An over-limit saved amount is cleared and flagged invalid, the same way
                        // an over-limit typed value is.
                        if (double.Parse(alertAmount, CultureInfo.CurrentCulture) > Global.maxAlertValue)
                        {
                            IsCustomAmountInValid = true;
                            AlertAmount = null;
                            ButtonOther = CommandStyles.GhostInvalid;
                            CustomAmountBorderColor = Global.SecureTheme.Color1;
                            PreSetThickness = Global.SecureTheme.VerySmallThickness;
                            PresetSize = 20.0;
                            PresetRadius = 24.0;
                        }
                        else
                        {
                            // Within the limit, the value is shown as currency with no decimals;
                            // for example, 60 becomes "$60" under en-US.
                            AlertAmount = string.Format(ni, "{0:C0}", double.Parse(alertAmount, CultureInfo.CurrentCulture)).Replace("US$", "$");
                            CustomAmountBorderColor = Global.SecureTheme.Color3;
                        }
                        break;
                }
            }
        }
        #endregion
    }
}
