/*
 * Drives the receive-money entry screen. It holds the tracking number, expected amount,
 * destination account and address. Each has a message and a visibility flag, and the enabled
 * states and styles the view binds to are worked out from those flags. Text-changed handlers check
 * the tracking number's length and the amount against _lockedoutMin and _lockedoutMax. Picks made
 * in a modal selection page go to HandleAddressSelected or HandleAccountSelected, which refresh
 * the receiver details and the receive limits through GetMaxReceiveLimit and SetReceiveErrorText.
 * LoadStates caches per-state maximums as JSON in Settings.StateMaxReceive for those lookups, and
 * GotoConfirm either alerts or moves on to the confirm page.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Prism.Navigation;
using Xamarin.Forms;
using RalreLia.Enterprise.Extensions;
using RalreLia.Services;
using RalreLia.Enterprise;
using RalreLia.Shared;
using Newtonsoft.Json;
using RalreLia.WesternUnion.Views;
using Bank.Online.WesternUnion;

namespace RalreLia.WesternUnion.ViewModels
{
    public class ReceiveMoneyMainViewModel : BaseWesternUnionViewModel
    {
        /// <summary>
        /// GotoConfirm checks whether _ReceiveLimitText contains this text. If it does, this
        /// message is shown as an alert instead of the limit alert.
        /// </summary>
        private string _MutingNumberMessage = "The Western Union Muting Number  is a valid, assigned North American Numbering Plan telephone number but is not fitting our dialing protocol. If you need further assistance, please contact customer support.";

        #region Private Variables
        /// <summary>
        /// Each message below pairs with an Is...Visible flag. ResetErrorText restores the message
        /// texts, while the flags decide the enabled and style properties.
        /// </summary>
        private string _TrackingNumberErrorText = "The MTCN Number must be exactly 10 digits.";
        private bool _IsTrackingNumberErrorTextVisible;
        /// <summary>
        /// SetReceiveErrorText replaces this with a version that ends in the smaller of the account
        /// and state maximums.
        /// </summary>
        private string _ReceiveLimitText = "Can Not exceed maximum amount";
        private bool _IsReceiveLimitTextVisible;
        /// <summary>
        /// Holds the user's amount text once it is bound. GotoConfirm strips "$", "," and spaces
        /// from it and needs a number after that, or Convert.ToDecimal throws a FormatException.
        /// </summary>
        private string _ExpectedAmount = "The Expected Amount Must be within locked out limits.";
        private string _ExpectedAmountErrorText = "Expected Amount must be a minimum value of $10 and a maximum value of $5,000.";
        private bool _IsExpectedAmountErrorTextVisible;
        private string _ToAccount = "Please Select an Account.";
        private string _AccountErrorText = "No accounts in this category";
        private bool _IsAccountErrorTextVisible;
        /// <summary>
        /// Both selection handlers compare _Street by value with the placeholder "No Referenced
        /// Address found." to tell whether a real address is shown yet.
        /// </summary>
        private string _Street = "No Referenced Address found.";
        private string _CityStateZip = "No Referenced Address found.";
        private string _AddressErrorText = "No Referenced Address found.";
        private bool _IsAddressErrorTextVisible;
        private bool _IsConfirmPending;
        /// <summary>
        /// While this is false, the next TrackingNumberEntry_TextChanged call does nothing except
        /// set it back to true.
        /// </summary>
        private bool _IsUserTextChange;
        private bool _IsTrackingNumberChecked;
        private string _ValidatedTrackingNumber;
        /// <summary>
        /// Account and state receive limits. Null or zero means not known yet, and
        /// SetReceiveErrorText then falls back to the registration ReceiveMax and ReceiveMin
        /// strings.
        /// </summary>
        private decimal? AccountReceiveMaxDefault;
        private decimal? StateReceiveMaxDefault;
        private decimal AccountReceiveMinDefault;
        /// <summary>
        /// The last account reference HandleAddressSelected adopted. Picking the same reference
        /// again is ignored.
        /// </summary>
        private int AccountReference;
        /// <summary>
        /// The last identifier HandleAccountSelected adopted. GetReceiveLimitForState takes the
        /// state code from it.
        /// </summary>
        private string AddressIdentifier;

        #endregion

        #region properties
        /// <summary>
        /// Spaces are removed, so "123 456 7890" is stored as "1234567890", and null stays null.
        /// The setter raises change events for every enabled and style property, because they all
        /// depend on this entry's state.
        /// </summary>
        public string TrackingNumber //MTCN to receive
        {
            set
            {
                // Makes the next TrackingNumberEntry_TextChanged call skip its checks, since the
                // Entry will echo this assignment back.
                _IsUserTextChange = false;
                if (value != null)
                {
                    _TrackingNumber = value.Replace(" ", "");
                }
                else
                {
                    _TrackingNumber = value;
                }

                OnPropertyChanged();
                OnPropertyChanged(() => IsExpectedAmountEnabled);
                OnPropertyChanged(() => IsToAccountEnabled);
                OnPropertyChanged(() => IsAddressEnabled);
                OnPropertyChanged(() => IsContinueButtonEnabled);
                OnPropertyChanged(() => LabelEnabledStyle);
                OnPropertyChanged(() => LabelEnabledStyle2);
                OnPropertyChanged(() => EntryEnabledStyle);
                OnPropertyChanged(() => IsTrackingNumberEnabled);
                OnPropertyChanged(() => AccountStyle);
                OnPropertyChanged(() => AddressStyle);
            }
        }

        public string TrackingNumberErrorText
        {
            set
            {
                _TrackingNumberErrorText = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Each error-flag setter raises change events for all the derived enable and style
        /// properties, because each of them reads these flags.
        /// </summary>
        public bool IsTrackingNumberErrorTextVisible
        {
            set
            {
                _IsTrackingNumberErrorTextVisible = value;
                OnPropertyChanged();
                OnPropertyChanged(() => IsTrackingNumberEnabled);
                OnPropertyChanged(() => IsExpectedAmountEnabled);
                OnPropertyChanged(() => IsToAccountEnabled);
                OnPropertyChanged(() => IsAddressEnabled);
                OnPropertyChanged(() => IsContinueButtonEnabled);
                OnPropertyChanged(() => LabelEnabledStyle);
                OnPropertyChanged(() => LabelEnabledStyle2);
                OnPropertyChanged(() => EntryEnabledStyle);
                OnPropertyChanged(() => AccountStyle);
                OnPropertyChanged(() => AddressStyle);
            }
        }

        public string ReceiveLimitText
        {
            set
            {
                _ReceiveLimitText = value;
                OnPropertyChanged();
            }
        }

        public bool IsReceiveLimitTextVisible
        {
            set
            {
                _IsReceiveLimitTextVisible = value;
                OnPropertyChanged();
                OnPropertyChanged(() => IsTrackingNumberEnabled);
                OnPropertyChanged(() => IsExpectedAmountEnabled);
                OnPropertyChanged(() => IsToAccountEnabled);
                OnPropertyChanged(() => IsAddressEnabled);
                OnPropertyChanged(() => IsContinueButtonEnabled);
                OnPropertyChanged(() => LabelEnabledStyle);
                OnPropertyChanged(() => LabelEnabledStyle2);
                OnPropertyChanged(() => EntryEnabledStyle);
                OnPropertyChanged(() => AccountStyle);
                OnPropertyChanged(() => AddressStyle);
            }
        }

        public string ExpectedAmount
        {
            set
            {
                _ExpectedAmount = value;
                OnPropertyChanged();
            }
        }

        public string ExpectedAmountErrorText
        {
            set
            {
                _ExpectedAmountErrorText = value;
                OnPropertyChanged();
            }
        }

        public bool IsExpectedAmountErrorTextVisible
        {
            set
            {
                _IsExpectedAmountErrorTextVisible = value;
                OnPropertyChanged();
                OnPropertyChanged(() => IsTrackingNumberEnabled);
                OnPropertyChanged(() => IsExpectedAmountEnabled);
                OnPropertyChanged(() => IsToAccountEnabled);
                OnPropertyChanged(() => IsAddressEnabled);
                OnPropertyChanged(() => IsContinueButtonEnabled);
                OnPropertyChanged(() => LabelEnabledStyle);
                OnPropertyChanged(() => LabelEnabledStyle2);
                OnPropertyChanged(() => EntryEnabledStyle);
                OnPropertyChanged(() => AccountStyle);
                OnPropertyChanged(() => AddressStyle);
            }
        }

        public string ToAccount
        {
            set
            {
                _ToAccount = value;
                OnPropertyChanged();
            }
        }

        public string AccountErrorText
        {
            set
            {
                _AccountErrorText = value;
                OnPropertyChanged();
            }
        }

        public bool IsAccountErrorTextVisible
        {
            set
            {
                _IsAccountErrorTextVisible = value;
                OnPropertyChanged();
                OnPropertyChanged(() => IsTrackingNumberEnabled);
                OnPropertyChanged(() => IsExpectedAmountEnabled);
                OnPropertyChanged(() => IsToAccountEnabled);
                OnPropertyChanged(() => IsAddressEnabled);
                OnPropertyChanged(() => IsContinueButtonEnabled);
                OnPropertyChanged(() => LabelEnabledStyle);
                OnPropertyChanged(() => LabelEnabledStyle2);
                OnPropertyChanged(() => EntryEnabledStyle);
                OnPropertyChanged(() => AccountStyle);
                OnPropertyChanged(() => AddressStyle);
            }
        }

        public string Street
        {
            set
            {
                _Street = value;
                OnPropertyChanged();
            }
        }

        public string CityStateZip
        {
            set
            {
                _CityStateZip = value;
                OnPropertyChanged();
            }
        }

        public string AddressErrorText
        {
            set
            {
                _AddressErrorText = value;
                OnPropertyChanged();
            }
        }

        public bool IsAddressErrorTextVisible
        {
            set
            {
                _IsAddressErrorTextVisible = value;
                OnPropertyChanged();
                OnPropertyChanged(() => IsTrackingNumberEnabled);
                OnPropertyChanged(() => IsExpectedAmountEnabled);
                OnPropertyChanged(() => IsToAccountEnabled);
                OnPropertyChanged(() => IsAddressEnabled);
                OnPropertyChanged(() => IsContinueButtonEnabled);
                OnPropertyChanged(() => LabelEnabledStyle);
                OnPropertyChanged(() => LabelEnabledStyle2);
                OnPropertyChanged(() => EntryEnabledStyle);
                OnPropertyChanged(() => AccountStyle);
                OnPropertyChanged(() => AddressStyle);
            }
        }

        /// <summary>
        /// Styles are looked up by key in the application resources, and a missing key throws. The
        /// error variant is used while the account error is showing.
        /// </summary>
        public Style AccountStyle
        {
            get
            {
                var styles = App.Current.Resources;
                if (_IsAccountErrorTextVisible)
                {
                    return (Style)styles["WUAccountAddressER"];
                }
                return (Style)styles["WUAccountAddress"];
            }
        }

        public Style AddressStyle
        {
            get
            {
                var styles = App.Current.Resources;
                if (_IsAddressErrorTextVisible)
                {
                    return (Style)styles["WUAccountAddressER"];
                }
                return (Style)styles["WUAccountAddress"];
            }
        }

        public bool IsAccountSelectionVisible
        {
            set
            {
                _IsAccountSelectionVisible = value;
                OnPropertyChanged();
            }
        }

        public bool IsAddressSelectionVisible
        {
            set
            {
                _IsAddressSelectionVisible = value;
                OnPropertyChanged();
            }
        }

        public bool IsLockOutEnabled
        {
            set
            {
                _IsLockOutEnabled = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// True while the tracking-number error or the receive-limit error is showing. The account,
        /// address and amount enabled properties are the opposite of this value, so either error
        /// disables those inputs.
        /// </summary>
        public bool IsTrackingNumberEnabled
        {
            get
            {
                if (this._IsTrackingNumberErrorTextVisible == true || this._IsReceiveLimitTextVisible == true)
                {
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// Also needs _IsLockOutEnabled to be false. SEntryField_TextChanged sets that flag when
        /// the amount falls inside the locked-out range, which turns the amount input off.
        /// </summary>
        public bool IsExpectedAmountEnabled
        {
            get
            {
                if (this.IsTrackingNumberEnabled == false && this._IsLockOutEnabled == false)
                {
                    return true;
                }
                return false;
            }
        }

        public bool IsToAccountEnabled
        {
            get
            {
                if (this.IsTrackingNumberEnabled == false)
                {
                    return true;
                }
                return false;
            }
        }

        public bool IsAddressEnabled
        {
            get
            {
                if (this.IsTrackingNumberEnabled == false)
                {
                    return true;
                }
                return false;
            }
        }

        public bool IsContinueButtonEnabled => this.IsTrackingNumberEnabled;

        public Style LabelEnabledStyle
        {
            get
            {
                var styles = App.Current.Resources;
                if (this.IsTrackingNumberEnabled == true)
                {
                    return (Style)styles["WULabelDisabled"];
                }
                return (Style)styles["WULabel"];
            }
        }

        /// <summary>
        /// Follows IsExpectedAmountEnabled, not IsTrackingNumberEnabled, so this label also greys
        /// out while the lock-out flag is set.
        /// </summary>
        public Style LabelEnabledStyle2
        {
            get
            {
                var styles = App.Current.Resources;
                if (this.IsExpectedAmountEnabled == false)
                {
                    return (Style)styles["WULabelDisabled"];
                }
                return (Style)styles["WULabel"];
            }
        }

        public Style EntryEnabledStyle
        {
            get
            {
                var styles = App.Current.Resources;
                if (this.IsTrackingNumberEnabled == true)
                {
                    // A new Style object is built on every read while this branch applies. The
                    // other branch reuses the shared WUInputStyle resource.
                    var style = new Style(typeof(Entry))
                    {
                        Setters =
                    {
                        new Setter { Property = Entry.ClassIdProperty, Value = "DashboardTileEntry" },
                        new Setter { Property = Entry.TextColorProperty, Value = Color.FromHex("#D0D2D5") },
                        new Setter { Property = Entry.BackgroundColorProperty, Value = Color.White },
                    }
                    };
                    return style;
                }
                return (Style)styles["WUInputStyle"];
            }
        }
        public string AccountBalance
        {
            set
            {
                _AccountBalance = value;
                OnPropertyChanged();
                OnPropertyChanged(() => AccountBalanceDisplay);

            }

        }

        /// <summary>
        /// Returns an empty string for a null or empty balance. Otherwise it returns "Account
        /// Balance: " followed by the MoneyFormat output of the stored text.
        /// </summary>
        public string AccountBalanceDisplay
        {
            get
            {
                if (string.IsNullOrEmpty(_AccountBalance))
                {
                    return "";

                }
                return string.Format("Account Balance: {0}", _AccountBalance.MoneyFormat());


            }
        }

        #endregion
        #region Private Methods
        /// <summary>
        /// The amount is parsed and the activity logged before the checks, so a blocked attempt is
        /// still recorded. The muting test looks at the text of _ReceiveLimitText, so it wins even
        /// when the limit flag is also set. Navigation to ReceiveMoneyConfirmPage happens only when
        /// neither condition holds.
        /// </summary>
        public async void GotoConfirm(ReceiveMoneyTransferResponse response)
        {
            this._IsConfirmPending = false;
            // For example, "$1,250.00" becomes "1250.00" and then 1250.00m. If this throws,
            // nothing is logged and no alert or navigation happens.
            _SE = Convert.ToDecimal(_ExpectedAmount.Replace("$", "").Replace(",", "").Replace(" ", ""));
            this.AddActivity("send/receive", _SE, _TrackingNumber, true, false);

            if (this._ReceiveLimitText.Contains(_MutingNumberMessage))
            {
                await App.Current.MainPage.DisplayAlert("Error", "The Western Union Muting Number  is a valid, assigned North American Numbering Plan telephone number but is not fitting our dialing protocol. If you need further assistance, please contact customer support.", "Ok");
            }
            else if (_IsReceiveLimitTextVisible)
            {
                await App.Current.MainPage.DisplayAlert("Error", "Can not exceed maximum limit.", "Ok");
            }
            else
            {
                // _PageParameters is a reused field, so it is cleared first. The confirm page then
                // gets only the response, under the key "response".
                _PageParameters.Clear();
                _PageParameters.Add("response", response);
                await NavigationService.NavigateAsync($"ReceiveMoneyConfirmPage", _PageParameters);
            }
        }
        /// <summary>
        /// Does nothing while the lock-out flag is set. Otherwise it builds a new selection page in
        /// address mode, subscribes HandleAddressSelected, and then pushes the page modally, so the
        /// handler is attached before any pick can happen.
        /// </summary>
        public async void NavigateAddressTap_Tapped(object sender, EventArgs e)
        {
            if (_IsLockOutEnabled)
            {
                return;
            }
            WescternUnionViews wescternUnionViews = new WescternUnionViews(AccountReceiver: false);
            wescternUnionViews.OnAddressSelected += HandleAddressSelected;
            await App.Current.MainPage.Navigation.PushModalAsync(wescternUnionViews);


        }
        /// <summary>
        /// Same as the address tap, but in account mode, with HandleAccountSelected attached to
        /// OnAccountSelected.
        /// </summary>
        public async void NavigateAccountTap_Tapped(object sender, EventArgs e)
        {
            if (_IsLockOutEnabled)
            {
                return;
            }
            WescternUnionViews westernUnionViews = new WescternUnionViews(AccountReceiver: true);
            westernUnionViews.OnAccountSelected += HandleAccountSelected;
            await App.Current.MainPage.Navigation.PushModalAsync(westernUnionViews);
        }

        /// <summary>
        /// Only the message texts change here, and the visibility flags are left as they are. The
        /// amount message is rebuilt from _lockedoutMin and _lockedoutMax, so those must be set
        /// first. The "Receiver Name\n..." street text is a form that HandleAccountSelected
        /// recognises and resets.
        /// </summary>
        public override void ResetErrorText()
        {
            TrackingNumberErrorText = "The MTCN Number must be exactly 10 digits.";
            ReceiveLimitText = "Can Not exceed maximum amount";
            ExpectedAmountErrorText = $"Expected Amount must be a minimum value of {_lockedoutMin.MoneyFormat()} and a maximum value of {_lockedoutMax.MoneyFormat()}.";
            AccountErrorText = "No accounts in this category";
            Street = $"Receiver Name\nNo Referenced Address found.";
            CityStateZip = "No Referenced Address found.";
            AddressErrorText = "No Destination Account";
        }

        /// <summary>
        /// Runs for each change to the tracking-number entry. When a programmatic assignment is
        /// being echoed, it only re-arms _IsUserTextChange. Otherwise it first runs the amount
        /// check, which does nothing unless the sender's ClassId is "NumericCurrencyEntry". It then
        /// handles short text, text of the wrong length and text that is exactly 10 characters
        /// long.
        /// </summary>
        public void TrackingNumberEntry_TextChanged(object sender, Xamarin.Forms.TextChangedEventArgs e)
        {
            if (!_IsUserTextChange)
            {
                _IsUserTextChange = true;
                return;
            }
            if (sender == null)
                return;

            Entry entry = (Entry)sender;
            SEntryField_TextChanged(sender, e);
            if (entry.Text == null) return;
            int length = entry.Text.Length;
            // Below 10 characters, the validated number and the balance are cleared and only the
            // tracking-number error is left visible.
            if(length < 10)
            {
                _ValidatedTrackingNumber = null;
                AccountBalance = string.Empty;
                IsTrackingNumberErrorTextVisible = true;
                IsReceiveLimitTextVisible = false;
                IsExpectedAmountErrorTextVisible = false;
                IsAccountErrorTextVisible = false;
                IsAddressErrorTextVisible = false;
            }
            if (length != 10)
            {
                Xamarin.Forms.Device.BeginInvokeOnMainThread(() => {

                    // length is read from the Entry before the posted action runs. If the bound
                    // value is longer, for example 9 characters in the Entry against 10 in
                    // _TrackingNumber, the value is cut to the first 9 through the setter.
                    // Otherwise, including when the text is over 10 characters, every other error
                    // and both selections are hidden and the tracking-number error is shown.
                    if (length < _TrackingNumber.Length)
                    {
                        TrackingNumber = _TrackingNumber.Substring(0, length);
                    }
                    else
                    {
                        IsExpectedAmountErrorTextVisible = false;
                        IsAddressSelectionVisible = false;
                        IsAccountSelectionVisible = false;
                        IsTrackingNumberErrorTextVisible = true;
                        IsLockOutEnabled = false;
                        IsReceiveLimitTextVisible = false;
                    }
                });
            }
            else
            {
                // While _CheckEntireLength is false, SEntryField_TextChanged returns at once, so
                // amount checks stop.
                _CheckEntireLength = false;
            }

        }

        /// <summary>
        /// Commas are removed before parsing, so "1,500" gives 1500. If TryParse fails, value stays
        /// 0 and the text is treated like an empty amount. A null new text changes nothing.
        /// </summary>
        public void SEntryField_TextChanged(object sender, Xamarin.Forms.TextChangedEventArgs e)
        {

            if (sender == null)
            {
                return;
            }
            if (!_CheckEntireLength)
            {
                return;
            }

            Entry entry = (Entry)sender;
            var idValue = entry.ClassId;

            switch (idValue)
            {
                case "NumericCurrencyEntry":
                    decimal value = 0;
                    if (e.NewTextValue != null)
                    {
                        decimal.TryParse(e.NewTextValue.Replace(",", ""), out value);
                        if (value != 0)
                        {
                            // With a minimum of 10 and a maximum of 5000, an amount of 5 or 6000
                            // shows the amount error. An amount of 250 hides every error and sets
                            // the lock-out flag, which disables the amount input and the account
                            // and address taps.
                            if (value < _lockedoutMin)
                            {
                                IsExpectedAmountErrorTextVisible = true;
                                IsTrackingNumberErrorTextVisible = false;
                                IsLockOutEnabled = false;
                                IsReceiveLimitTextVisible = false;
                            }
                            else if (value > _lockedoutMax)
                            {
                                IsExpectedAmountErrorTextVisible = true;
                                IsTrackingNumberErrorTextVisible = false;
                                IsLockOutEnabled = false;
                                IsReceiveLimitTextVisible = false;
                            }
                            else
                            {
                                IsExpectedAmountErrorTextVisible = false;
                                IsTrackingNumberErrorTextVisible = false;
                                IsLockOutEnabled = true;
                                IsReceiveLimitTextVisible = false;
                            }
                        }
                        else if (value == 0)
                        {
                            IsExpectedAmountErrorTextVisible = false;
                            IsReceiveLimitTextVisible = false;
                            IsLockOutEnabled = false;
                        }
                        else
                        {
                            IsExpectedAmountErrorTextVisible = false;
                            IsReceiveLimitTextVisible = false;
                            IsLockOutEnabled = false;
                        }
                    }

                    break;
                default:
                    break;
            }

        }
        /// <summary>
        /// Posted to the UI thread. Builds a map from state code to ReceiveMax, keeping the first
        /// value when a code repeats, and saves it as JSON for GetMaxReceiveLimit and
        /// GetReceiveLimitForState. A null response or an empty region list leaves the stored value
        /// as it was.
        /// </summary>
        public void LoadStates(DestinationRegionResponse response)
        {
            Device.BeginInvokeOnMainThread(() =>
            {
                if (response != null && response.Region.Count > 0)
                {
                    Dictionary<string, decimal?> stateMaxes = new Dictionary<string, decimal?>();
                    foreach (var state in response.Region)
                    {
                        if (!stateMaxes.ContainsKey(state.Code))
                        {
                            stateMaxes.Add(state.Code, state.ReceiveMax);
                        }
                    }

                    Settings.StateMaxReceive = JsonConvert.SerializeObject(stateMaxes);
                }
            });
        }

        /// <summary>
        /// The registration ReceiveMax and ReceiveMin strings must be numbers once "$", "," and
        /// spaces are removed, or decimal.Parse throws.
        /// </summary>
        public void GetReceiveLimitForState()
        {

            AccountReceiveMaxDefault = decimal.Parse(_WireTransferRegistrationRequest.LOBInformation.ReceiveMax.Replace("$", "").Replace(",", "").Replace(" ", ""));
            AccountReceiveMinDefault = decimal.Parse(_WireTransferRegistrationRequest.LOBInformation.ReceiveMin.Replace("$", "").Replace(",", "").Replace(" ", ""));

            if (!string.IsNullOrEmpty(Settings.StateMaxReceive))
            {
                Dictionary<string, decimal?> stateMaxes = JsonConvert.DeserializeObject<Dictionary<string, decimal?>>(Settings.StateMaxReceive);

                string sState;
                // Text longer than two characters is treated as a space-separated address whose
                // second-to-last token is the state, so "Springfield XX 12345" gives "XX". Text of
                // two characters or fewer is used as the code itself.
                if (AddressIdentifier.Length > 2)
                {
                    string[] tokens = AddressIdentifier.Split(' ');
                    sState = tokens[tokens.Length - 2];
                }
                else
                {
                    sState = AddressIdentifier;
                }

                decimal? stateReceiveMax;
                if (stateMaxes.TryGetValue(sState, out stateReceiveMax))
                {
                    StateReceiveMaxDefault = stateReceiveMax;
                }
                else
                {
                    // If the state is not in the map, or nothing is cached, the registration
                    // ReceiveMax is used through SafeDecimalParse.
                    StateReceiveMaxDefault = _WireTransferRegistrationRequest.LOBInformation.ReceiveMax.SafeDecimalParse();
                }
            }
            else
            {
                StateReceiveMaxDefault = _WireTransferRegistrationRequest.LOBInformation.ReceiveMax.SafeDecimalParse();
            }
        }
        #endregion
        #region Private Method Helper
        /// <summary>
        /// Fills in any limit that is not set from the registration strings. It then writes the
        /// smaller of the account and state maximums into ReceiveLimitText. An account limit of
        /// 3000 and a state limit of 2500 shows 2500, while 2000 and 2500 shows 2000. When the two
        /// are equal, neither branch runs and the earlier text stays.
        /// </summary>
        private void SetReceiveErrorText()
        {
            // A null or zero state maximum, which GetMaxReceiveLimit stores for an unknown state,
            // is replaced by the registration ReceiveMax.
            StateReceiveMaxDefault = StateReceiveMaxDefault > 0 ? StateReceiveMaxDefault : decimal.Parse(_WireTransferRegistrationRequest.LOBInformation.ReceiveMax.Replace("$", "").Replace(",", "").Replace(" ", ""));
            AccountReceiveMaxDefault = AccountReceiveMaxDefault ?? decimal.Parse(_WireTransferRegistrationRequest.LOBInformation.ReceiveMax.Replace("$", "").Replace(",", "").Replace(" ", ""));
            AccountReceiveMinDefault = AccountReceiveMinDefault != 0 ? AccountReceiveMinDefault : decimal.Parse(_WireTransferRegistrationRequest.LOBInformation.ReceiveMin.Replace("$", "").Replace(",", "").Replace(" ", ""));
            if (AccountReceiveMaxDefault > StateReceiveMaxDefault)
            {
                ReceiveLimitText = $"Can Not exceed maximum amount {StateReceiveMaxDefault.Value.MoneyFormat()}";
            }
            else if (AccountReceiveMaxDefault < StateReceiveMaxDefault)
            {
                ReceiveLimitText = $"Can Not exceed maximum amount {AccountReceiveMaxDefault.Value.MoneyFormat()}";
            }
        }

        /// <summary>
        /// Unlike GetReceiveLimitForState, this stores 0 for a state that is not cached and leaves
        /// the fallback to SetReceiveErrorText.
        /// </summary>
        private void GetMaxReceiveLimit(string sState)
        {
            if (!string.IsNullOrEmpty(Settings.StateMaxReceive))
            {
                Dictionary<string, decimal?> stateMaxes = JsonConvert.DeserializeObject<Dictionary<string, decimal?>>(Settings.StateMaxReceive);
                decimal? stateReceiveMax;
                if (stateMaxes.TryGetValue(sState, out stateReceiveMax))
                {
                    StateReceiveMaxDefault = stateReceiveMax;
                }
                else
                {
                    StateReceiveMaxDefault = 0;
                }
            }
            else
            {
                StateReceiveMaxDefault = 0;
            }
        }
        #endregion
        #region Delegate Handler
        /// <summary>
        /// Handles a pick from the address-mode page. A repeat of the current AccountReference is
        /// ignored. The sender's ToString text serves as the display name.
        /// </summary>
        private void HandleAddressSelected(object senderx, AddressSelectedEventArg ex)
        {
            if (AccountReference == ex.AccountReference)
            {
                return;
            }

            // If _ToAccount equals _AccountErrorText, the account line is still showing error
            // text. The picked name then replaces it directly and the message is reset, with no
            // change event raised.
            if (_AccountErrorText == _ToAccount)
            {
                _ToAccount = senderx.ToString();
                _AccountErrorText = "No accounts in this category";
            }

            // The pick is adopted only when no account error is showing and ReceiveLocal is true.
            // Either way, the message becomes the "not eligible" text when ReceiveLocal is false.
            if (!_IsAccountErrorTextVisible && ex.AccountInfo.ReceiveLocal)
            {
                AccountReference = ex.AccountReference;
                _AccountReference = ex.AccountReference;
                ToAccount = senderx.ToString();
            }
            if (ex.AccountInfo.ReceiveLocal == true)
            {
                AccountErrorText = "No accounts in this category";
            }
            else
            {
                AccountErrorText = "Account is not eligible for this transaction";
            }
            

            // A null value converts to false, which selects the non-primary branch.
            bool PrimaryAddress = Convert.ToBoolean(ex.AccountInfo.PrimaryAddress);
            if (PrimaryAddress == false)
            {
                // Only replaces the placeholder. The sender text must contain a '-': "Main
                // St-City, XX 00000" splits into "Main St" and "City, XX 00000". Without a '-',
                // addressParts[1] throws IndexOutOfRangeException.
                if (_Street == "No Referenced Address found.")
                {
                    string[] addressParts = senderx.ToString().Split('-');
                    Street = addressParts[0];
                    CityStateZip = addressParts[1];
                }
                


                // Both branches then load the account limits, look up the maximum for the
                // profile's state, rebuild ReceiveLimitText and show the balance. Only where the
                // address comes from differs.
                AccountReceiveMaxDefault = ex.AccountInfo.ReceiveMax.SafeDecimalParse();
                AccountReceiveMinDefault = ex.AccountInfo.ReceiveMin.SafeDecimalParse();
                this.GetMaxReceiveLimit(_WireProfileMobile.State.ToString());

                SetReceiveErrorText();
                AccountBalance = ex.AccountInfo.CurrentBalance;
            }
            else
            {
                if (_Street == "No Referenced Address found.")
                {
                    // For a primary address, the name and the city, state and ZIP line come from
                    // the mobile profile, trimmed.
                    Street = _WireProfileMobile.FirstName.Trim() + " " + _WireProfileMobile.LastName.Trim();
                    CityStateZip = _WireProfileMobile.City.Trim() + ", " + _WireProfileMobile.State.Trim() + " " + _WireProfileMobile.PostalCode.Trim();
                }
                

                AccountReceiveMaxDefault = ex.AccountInfo.ReceiveMax.SafeDecimalParse();
                AccountReceiveMinDefault = ex.AccountInfo.ReceiveMin.SafeDecimalParse();
                this.GetMaxReceiveLimit(_WireProfileMobile.State.ToString());
                SetReceiveErrorText();
                AccountBalance = ex.AccountInfo.CurrentBalance;
            }
            

        }

        /// <summary>
        /// Handles a pick from the account-mode page, which carries address data. A repeat of the
        /// current AddressIdentifier is ignored. Both placeholder forms of _Street, meaning the
        /// error text and the "Receiver Name\n..." text, are set back to the plain placeholder
        /// without change events.
        /// </summary>
        private void HandleAccountSelected(object senderx, AccountSelectedEventArg ex)
        {
            if (AddressIdentifier == ex.AddressIdentifier)
            {
                return;
            }

            if (_AddressErrorText == _Street)
            {
                _Street = "No Referenced Address found.";
            }
            if (_Street == "Receiver Name\nNo Referenced Address found.")
            {
                _Street = "No Referenced Address found.";
            }

            // The address is adopted only when no address error is showing. A primary address
            // still has its lines replaced from the profile, even when that error blocked
            // adoption.
            if (!_IsAddressErrorTextVisible)
            {
                AddressIdentifier = ex.AddressIdentifier;
                _AddressIdentifier = ex.AddressIdentifier;
                Street = ex.AddressInfo.Address1;
                CityStateZip = ex.AddressInfo.Address2;
            }
            if (ex.AddressInfo.PrimaryAddress== true)
            {
                Street = _WireProfileMobile.FirstName.Trim() + " " + _WireProfileMobile.LastName.Trim();
                CityStateZip = _WireProfileMobile.City.Trim() + ", " + _WireProfileMobile.State.Trim() + " " + _WireProfileMobile.PostalCode.Trim();
            }


            // The limits follow every pick that reaches this point, whether or not it was adopted
            // above. The state lookup uses the profile's state, not the picked address.
            AccountReceiveMaxDefault = ex.AddressInfo.ReceiveMax.SafeDecimalParse();
            AccountReceiveMinDefault = ex.AddressInfo.ReceiveMin.SafeDecimalParse();

            GetMaxReceiveLimit(_WireProfileMobile.State.ToString());

            SetReceiveErrorText();

        }
        #endregion
    }
}
