/*
 * Collects the details for sending money to an already saved receiver: the receiver, address,
 * phone number, funding account and an amount that is entered in two linked fields. The first
 * field holds the send amount and the second holds the counterpart amount. When either field's
 * text parses, its text-changed handler writes the value into transferResponse.ContractAmounts. It
 * then blocks on _transferHelper.GetContractAmountsAsync, copies the other side of the result
 * back, and reformats the text. The ByPass flags and the oldAmount fields stop these programmatic
 * text writes from triggering the recalculation again. Selection pages open modally, and their
 * events store the choice and call ContinueButtonEnabled. GotoServiceOptionsPage then hands the
 * collected values to the next page.
 */
using Acr.UserDialogs;
using Bank.Online.WesternUnion;
using Dna;
using Dna.Http;
using FFImageLoading.Forms;
using Newtonsoft.Json;
using Prism.Services;
using Syncfusion.ListView.XForms;
using System;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;
using RalreLia.WesternUnion.Views;
using Xamarin.Forms;

namespace RalreLia.WesternUnion.ViewModels
{
    public class SendMoneyExistingReceiverViewModel : BaseWesternUnionViewModel
    {
        /// <summary>
        /// Most public properties below only write these backing fields and raise no change
        /// notification, so the handlers read the underscore fields directly instead of going
        /// through properties.
        /// </summary>
        private Receivers _receiver;
        private string _ReceiverName;
        private string _ReceiverDestination;
        private string _street;
        private string _cityStateZip;
        private string _AddressErrorText;
        private bool _IsAddressErrorTextVisible;
        private string _phoneNumber;
        private string _PhoneNumberErrorText;
        private bool _IsPhoneNumberErrorTextVisible;
        private string _account;
        private string _AccountErrorText;
        private bool _IsAccountErrorTextVisible;
        private string _amount;
        private string _amountMXN;
        private string _AmountErrorText;
        private bool _IsAmountErrorTextVisible;
        private string _PlaceHolder;
        private string _PlaceHolderMXN;
        private string _CurrencySymbol;
        private string _CurrencySymbolMXN;
        private string _CurrencyCode;
        private string _CurrencyCodeMXN;
        private Addresses _address;
        private Accounts _account1;
        private string _AccountBalance;
        private string _ExchangeRate;
        private bool _IsAddressSelectionVisible;
        private bool _IsPhoneSelectionVisible;
        private bool _IsAccountSelectionVisible;
        private bool _IsExchangeRateVisible;
        private bool _IsCurrencySelectorVisible;
        private bool _IsAmountV1Visible;
        private bool _IsAmountV2Visible;
        private bool _IsAmountV3Visible;
        private bool _IsMXNEnabled;
        /// <summary>
        /// Stays null until an account is chosen. OnAccountSelected then sets it to the parsed
        /// account balance, or to the current contract send value when the balance does not parse.
        /// </summary>
        private decimal? AccountTransferMaxDefault = null;
        private decimal AccountTransferMinDefault = 50;
        private bool bUseDestinationCurrency = false;
        private string lastCountryId = "";
        /// <summary>
        /// Records the last Send.Value at the end of SEntryField_TextChanged. If newly typed text
        /// parses to the same number, the handler returns before any recalculation. UpdateCurrency
        /// declares locals with this same name, which hide the field there.
        /// </summary>
        private decimal oldAmount = 0.00M;
        /// <summary>
        /// The receive-side counterpart of oldAmount, written at the end of
        /// SEntryFieldMXN_TextChanged and compared at its start.
        /// </summary>
        private decimal oldAmountMXN = 0.00M;

        /// <summary>
        /// While this is true, both text-changed handlers return early, so text written by code is
        /// not treated as user input. Views can also set it because it is public.
        /// </summary>
        public bool ByPass_TextChanged = false;
        /// <summary>
        /// Only SEntryFieldMXN_TextChanged checks this flag. In this class it is only ever cleared,
        /// inside the IsMXNEnabled setter.
        /// </summary>
        public bool ByPass_MNX_TextChanged = false;

        public Receivers Receiver
        {
            // Storing the receiver also recomputes the display name and destination through
            // UpdateReceiver, so a null value here throws there.
            set
            {
                _receiver = value;
                UpdateReceiver();
            }
        }

        public string ReceiverName
        {
            set { _ReceiverName = value; }
        }

        public string ReceiverDestination
        {
            set { _ReceiverDestination = value; }
        }

        public string Street
        {
            set { _street = value; }
        }

        public string CityStateZip
        {
            set { _cityStateZip = value; }
        }

        public string AddressErrorText
        {
            set { _AddressErrorText = value; }
        }

        public bool IsAddressErrorTextVisible
        {
            set { _IsAddressErrorTextVisible = value; }
        }

        public string PhoneNumber
        {
            set { _phoneNumber = value; }
        }

        public string PhoneNumberErrorText
        {
            set { _PhoneNumberErrorText = value; }
        }

        public bool IsPhoneNumberErrorTextVisible
        {
            set { _IsPhoneNumberErrorTextVisible = value; }
        }

        public string Account
        {
            set { _account = value; }
        }

        public string AccountErrorText
        {
            set { _AccountErrorText = value; }
        }

        public bool IsAccountErrorTextVisible
        {
            set { _IsAccountErrorTextVisible = value; }
        }

        public string Amount
        {
            set { _amount = value; }
        }

        public string AmountMXN
        {
            set { _amountMXN = value; }
        }

        public string AmountErrorText
        {
            set { _AmountErrorText = value; }
        }

        public bool IsAmountErrorTextVisible
        {
            set { _IsAmountErrorTextVisible = value; }
        }

        public string PlaceHolder
        {
            set { _PlaceHolder = value; }
        }

        public string PlaceHolderMXN
        {
            set { _PlaceHolderMXN = value; }
        }

        public string CurrencySymbol
        {
            set { _CurrencySymbol = value; }
        }

        public string CurrencySymbolMXN
        {
            set { _CurrencySymbolMXN = value; }
        }

        public string CurrencyCode
        {
            set { _CurrencyCode = value; }
        }

        public string CurrencyCodeMXN
        {
            set { _CurrencyCodeMXN = value; }
        }

        public Addresses Address
        {
            set { _address = value; }
        }

        public Accounts SelectedAccount
        {
            set { _account1 = value; }
        }

        public string AccountBalance
        {
            set { _AccountBalance = value; }
        }

        public string ExchangeRate
        {
            set { _ExchangeRate = value; }
        }

        public Style PhoneStyle
        {
            get
            {
                
                    // The lookup runs again on every get. When the resource exists, its BasedOn is
                    // set to null so that only its own setters apply. Otherwise a new Entry style
                    // that only makes text bold is built.
                    if (!ResourceLoader.TryGetResource("SendmoneySelectableEntryV1", out Style phoneStyle))
                        phoneStyle = new Style(typeof(Entry)) { Setters = { new Setter { Property = Entry.FontAttributesProperty, Value = FontAttributes.Bold } } };
                    else
                        phoneStyle.BasedOn = null;
                
                return phoneStyle;
            }
        }

        public Style AccountStyle
        {
            get
            {
                
                    // Same lookup and fallback as PhoneStyle, with the same resource key.
                    if (!ResourceLoader.TryGetResource("SendmoneySelectableEntryV1", out Style accountStyle))
                        accountStyle = new Style(typeof(Entry)) { Setters = { new Setter { Property = Entry.FontAttributesProperty, Value = FontAttributes.Bold } } };
                    else
                        accountStyle.BasedOn = null;
                
                return accountStyle;
            }
        }

        public Style AddressStyle
        {
            get
            {
                
                    // Same lookup and fallback as PhoneStyle, with the same resource key.
                    if (!ResourceLoader.TryGetResource("SendmoneySelectableEntryV1", out Style addressStyle))
                        addressStyle = new Style(typeof(Entry)) { Setters = { new Setter { Property = Entry.FontAttributesProperty, Value = FontAttributes.Bold } } };
                    else
                        addressStyle.BasedOn = null;
                
                return addressStyle;
            }
        }

        public string AccountBalanceDisplay
        {
            get
            {
                // Plain string concatenation of the resource prefix and the account's raw Balance
                // text. No separator or formatting is added here, and the result is empty until an
                // account has been selected.
                if (_account1 != null)
                {
                    return (AppResources.Balance + _account1.Balance);
                }
                else
                {
                    return "";
                }
            }
        }

        public bool IsAddressSelectionVisible
        {
            set { _IsAddressSelectionVisible = value; }
        }

        public bool IsPhoneSelectionVisible
        {
            set { _IsPhoneSelectionVisible = value; }
        }

        public bool IsAccountSelectionVisible
        {
            set { _IsAccountSelectionVisible = value; }
        }

        public bool IsExchangeRateVisible
        {
            set { _IsExchangeRateVisible = value; }
        }

        public bool IsCurrencySelectorVisible
        {
            set { _IsCurrencySelectorVisible = value; }
        }

        public bool IsAmountV1Visible
        {
            set { _IsAmountV1Visible = value; }
        }

        public bool IsAmountV2Visible
        {
            set { _IsAmountV2Visible = value; }
        }

        public bool IsAmountV3Visible
        {
            set { _IsAmountV3Visible = value; }
        }

        public bool IsMXNEnabled
        {
            set
            {
                _IsMXNEnabled = value;
                // Set before any amounts are rewritten, so that text changes raised during the
                // toggle are ignored by both text-changed handlers. Recalculation runs only when
                // the contract's ISO code differs from the newly chosen currency. Setting the same
                // value twice therefore skips straight to UpdateCurrency.
                ByPass_TextChanged = true;

                if (_IsMXNEnabled == true && transferResponse.ContractAmounts.CurrencyISOCode != "MXN")
                {
                    transferResponse.ContractAmounts.CurrencyISOCode = "MXN";

                    if (_CurrencyCode == "USD")//toggling from USD  to MXN
                    {
                        // With an existing send amount, the previous receive amount becomes the
                        // new send base. Contract amounts are requested with ConvertAmountUsingUSD
                        // false, and both sides are replaced by the result. Task.Run(...).Wait()
                        // blocks the calling thread until the request finishes.
                        if (transferResponse.ContractAmounts.Send.Value > 0)
                        {
                            Task.Run(async () =>
                            {
                                transferResponse.ContractAmounts.Send = transferResponse.ContractAmounts.Receive;
                                _transferHelper.response.ContractAmounts = await _transferHelper.GetContractAmountsAsync(ProceedToConfirmation: false, ConvertAmountUsingUSD: false);

                                transferResponse.ContractAmounts.Send = _transferHelper.response.ContractAmounts.Send;
                                transferResponse.ContractAmounts.Receive = _transferHelper.response.ContractAmounts.Receive;
                            }).Wait();
                        }

                        ByPass_TextChanged = false;
                        ByPass_MNX_TextChanged = false;
                    }
                    else if (_CurrencyCode == "MXN")//toggling from MXN to USD
                    {
                        // A parse failure leaves amountUSD at 0, and that 0 is what gets written
                        // into Send.Value. Only Receive is copied back after the request. The send
                        // text is then reformatted in the send currency type. For example, "100"
                        // becomes Send.Value 100, and Amount is set to 100 formatted.
                        decimal.TryParse(_amount, out decimal amountUSD);

                        Task.Run(async () =>
                        {
                            transferResponse.ContractAmounts.Send.Value = amountUSD;
                            _transferHelper.response.ContractAmounts = await _transferHelper.GetContractAmountsAsync();

                            transferResponse.ContractAmounts.Receive = _transferHelper.response.ContractAmounts.Receive;
                        }).Wait();

                        ByPass_TextChanged = false;
                        ByPass_MNX_TextChanged = false;

                        Amount = amountUSD.FormatCurrencyString(transferResponse.ContractAmounts.Send.CurrencyType);
                    }
                }
                else if (_IsMXNEnabled == false && transferResponse.ContractAmounts.CurrencyISOCode != "USD")
                {
                    // Mirrors the MXN branch above for switching back to USD. It uses the same two
                    // sub-cases keyed on the current _CurrencyCode.
                    transferResponse.ContractAmounts.CurrencyISOCode = "USD";                                       

                    if (_CurrencyCode == "USD")
                    {
                        if (transferResponse.ContractAmounts.Send.Value > 0)
                        {
                            Task.Run(async () =>
                            {
                                transferResponse.ContractAmounts.Send = transferResponse.ContractAmounts.Receive;
                                _transferHelper.response.ContractAmounts = await _transferHelper.GetContractAmountsAsync(ProceedToConfirmation: false, ConvertAmountUsingUSD: false);

                                transferResponse.ContractAmounts.Send = _transferHelper.response.ContractAmounts.Send;
                                transferResponse.ContractAmounts.Receive = _transferHelper.response.ContractAmounts.Receive;
                            }).Wait();
                        }

                        ByPass_TextChanged = false;
                        ByPass_MNX_TextChanged = false;
                    }
                    else if (_CurrencyCode == "MXN")
                    {
                        decimal.TryParse(_amount, out decimal amountUSD);

                        Task.Run(async () =>
                        {
                            transferResponse.ContractAmounts.Send.Value = amountUSD;
                            _transferHelper.response.ContractAmounts = await _transferHelper.GetContractAmountsAsync();

                            transferResponse.ContractAmounts.Receive = _transferHelper.response.ContractAmounts.Receive;
                        }).Wait();
                        ByPass_TextChanged = false;
                        ByPass_MNX_TextChanged = false;

                        Amount = amountUSD.FormatCurrencyString(transferResponse.ContractAmounts.Send.CurrencyType);
                    }
                }

                // Reached on every path through the setter, so the currency labels and _amount are
                // re-derived even when no recalculation ran.
                UpdateCurrency();
            }
        }

        /// <summary>
        /// Picks the labels from NavigationService.Send.CurrencyType and then rescales _amount with
        /// exchangeRate. For example, with MXN send type, MXN disabled, _amount "200" and
        /// exchangeRate 20, _amount becomes 10 formatted. On the other path with MXN enabled, 10
        /// becomes 200. A zero exchangeRate with a positive amount makes the decimal division throw
        /// DivideByZeroException.
        /// </summary>
        private void UpdateCurrency()
        {
            if (NavigationService.Send.CurrencyType == "MXN")
            {
                CurrencyCode = NavigationService.Receiver.DestinationCurrency;
                CurrencySymbol = NavigationService.Receiver.DestinationCurrencySymbol;
                CurrencyCodeMXN = "MXN";
                CurrencySymbolMXN = "$";
                // The CurrencyCode setter above writes this same field. This line is what leaves
                // it as "MXN" whatever the receiver's destination currency is.
                _CurrencyCode = "MXN";

                Decimal.TryParse(_amount, out decimal oldAmount);
                Decimal.TryParse(_amountMXN, out decimal oldAmountMXN);
                if (_IsMXNEnabled == true)
                {
                    if (oldAmountMXN > 0)
                    {
                        // With MXN enabled, the counterpart text replaces the main amount. A
                        // counterpart that is not positive or does not parse resets the amount to
                        // 0 formatted.
                        _amount = oldAmountMXN.FormatCurrencyString(_CurrencyCode);
                    }
                    else
                    {
                        _amount = 0.0m.FormatCurrencyString(_CurrencyCode);
                    }
                }
                else if (_IsMXNEnabled == false)
                {
                    if (oldAmount > 0)
                    {
                        _amount = (oldAmount / exchangeRate).FormatCurrencyString(_CurrencyCode);
                    }
                }
            }
            else
            {
                // When the send type is not MXN, the sender's currency drives the labels. Because
                // the CurrencyCode setter writes _CurrencyCode, the enabled branch formats in the
                // sender's currency type.
                CurrencyCode = NavigationService.Sender.CurrencyType;
                CurrencySymbol = NavigationService.Sender.CurrencyTypeSymbol;
                CurrencyCodeMXN = "USD";
                CurrencySymbolMXN = "$";

                Decimal.TryParse(_amount, out decimal oldAmount);

                if (_IsMXNEnabled == false)
                {
                    _CurrencyCode = "USD";
                    if (oldAmount > 0)
                    {
                        // Takes the value from the contract's Send amount rather than from the
                        // parsed text. The text only decides whether an amount exists at all.
                        _amount = transferResponse.ContractAmounts.Send.Value.FormatCurrencyString(_CurrencyCode);
                    }
                }
                else if (_IsMXNEnabled == true)
                {
                    _amount = (oldAmount * exchangeRate).FormatCurrencyString(_CurrencyCode);
                }
            }
        }

        private void UpdateReceiver()
        {
            // Joins the names with one space, so a receiver with both names empty yields a single
            // space.
            _ReceiverName = _receiver.FirstName + " " + _receiver.LastName;
            _ReceiverDestination = _receiver.DestCountryName;
        }

        public override void ResetErrorText()
        {
            // Clears every message and hides every error label. ReceiverError and
            // IsReceiverErrorTextVisible are inherited members.
            ReceiverError = "";
            IsReceiverErrorTextVisible = false;
            AddressErrorText = "";
            IsAddressErrorTextVisible = false;
            PhoneNumberErrorText = "";
            IsPhoneNumberErrorTextVisible = false;
            AccountErrorText = "";
            IsAccountErrorTextVisible = false;
            AmountErrorText = "";
            IsAmountErrorTextVisible = false;
        }

        public async void NavigateTap_Tapped(object sender, EventArgs e)
        {
            // A receiver that already carries a non-empty ReceiverNameId only closes the modal.
            // Otherwise the saved-receivers page opens, and its update event is routed to
            // RPage_ReceiversUpdated.
            if (NavigationService.Receiver != null && NavigationService.Receiver.ReceiverNameId != "")
            {
                await NavigationService.PopModalAsync(false);
            }
            else
            {
                await TransferHelper.ShowSavedReceiversPage(BasePage, Receiver_Update: RPage_ReceiversUpdated);
            }
        }

        private void RPage_ReceiversUpdated(object sender, ReceiversUpdatedEventArg e)
        {
            // Finds the saved receiver whose Id matches the event's id. If there is no match,
            // FirstOrDefault gives null, and UpdateReceiver then throws NullReferenceException on
            // the next line.
            var result = from obj in SavedReceivers
                         where obj.Id == e.ReceiverId
                         select obj;

            _receiver = result.FirstOrDefault();

            UpdateReceiver();
        }

        public async void NavigateAddressTap_Tapped(object sender, EventArgs e)
        {
            // A new page is created on each tap, so each subscription belongs to its own page
            // instance. The chosen address comes back through OnAddressSelected.
            SelectReceiverAddressPage addressPage = new SelectReceiverAddressPage();
            addressPage.AddressSelected += OnAddressSelected;

            await NavigationService.ShowModalPage(addressPage);
        }

        public async void NavigatePhoneNumberTap_Tapped(object sender, EventArgs e)
        {
            // Same pattern as the address page: a fresh page per tap, with the result delivered to
            // OnPhoneNumberSelected.
            SelectReceiverPhoneNumberPage phonenumberPage = new SelectReceiverPhoneNumberPage();
            phonenumberPage.PhoneNumberSelected += OnPhoneNumberSelected;

            await NavigationService.ShowModalPage(phonenumberPage);
        }

        public async void NavigateAccountTap_Tapped(object sender, EventArgs e)
        {
            // Same pattern, with the result delivered to OnAccountSelected.
            SelectReceiverAccountPage accountPage = new SelectReceiverAccountPage();
            accountPage.AccountSelected += OnAccountSelected;

            await NavigationService.ShowModalPage(accountPage);
        }

        /// <summary>
        /// The unchanged-value check runs before the bypass check, so an identical number returns
        /// even when not bypassed. Recalculation happens only while MXN is disabled and
        /// _CurrencyCode is "USD". With MXN enabled, the handler only re-evaluates the continue
        /// button.
        /// </summary>
        public void SEntryField_TextChanged(object sender, TextChangedEventArgs e)
        {
            try
            {
                if (decimal.TryParse(_amount, out decimal typedAmount) && typedAmount == oldAmount)
                    return;

                if (ByPass_TextChanged == true)
                    return;

                if (_IsMXNEnabled == false)
                {
                    if ((_CurrencyCode == "USD") && (_amount != null))
                    {
                        if (decimal.TryParse(_amount, out decimal value))
                        {
                            transferResponse.ContractAmounts.Send.Value = value;
                            // Blocks on the asynchronous request through Task.Run(...).Result, so
                            // the handler does not return until the contract amounts arrive.
                            _transferHelper.response.ContractAmounts = Task.Run(() => _transferHelper.GetContractAmountsAsync()).Result;

                            transferResponse.ContractAmounts.Receive = _transferHelper.response.ContractAmounts.Receive;

                            // A zero send amount leaves the counterpart text untouched.
                            // ByPass_TextChanged is raised before AmountMXN is written.
                            if (value != 0)
                            {
                                ByPass_TextChanged = true;

                                AmountMXN = _transferHelper.response.ContractAmounts.Receive.Value.FormatCurrencyString(_transferHelper.response.ContractAmounts.Receive.CurrencyType);
                            }
                        }
                    }

                    // Empty text, or paying in the destination currency, leaves the typed text
                    // exactly as entered.
                    if (String.IsNullOrWhiteSpace(_amount) || IsUsingDestinationCurrency == true)
                    {
                        // skip
                    }
                    else
                    {
                        ByPass_TextChanged = true;

                        // Writes _CurrencySymbol, whose length sets the slice widths below.
                        if (ProductConfigurations.DefaultCurrencyType == "USD")
                        {
                            CurrencySymbol = "$";
                        }

                        // LastIndexOf returns -1 when the account's currency code is absent, which
                        // sends the code to the branch without a suffix. A null _account1 throws
                        // here, and the outer catch then only clears the bypass flag.
                        var idx = _amount.LastIndexOf(_account1.CurrencyType);

                        if (transferResponse != null
                            && transferResponse.ContractAmounts != null
                            && transferResponse.ContractAmounts.CurrencyISOCode != null &&
                            (transferResponse.ContractAmounts.CurrencyISOCode.ToUpper() == CurrencyType.MXN.ToString()
                            || transferResponse.ContractAmounts.CurrencyISOCode == transferResponse.ContractAmounts.ReceiveCurrencyISOCode))
                        {
                            // Strips the leading symbol, the trailing code and commas. For
                            // example, with "$1,250.00 USD", "$" and "USD", idx is 10, so
                            // Substring(1, 8) gives "1,250.00" and the result is "1250.00".
                            if (idx > 0)
                            {
                                try
                                {
                                    _amount = _amount.Substring(1, idx - _CurrencySymbol.Length - 1).Replace(",", "");
                                }
                                catch
                                {
                                    _amount = _amount.Substring(1, idx - _CurrencySymbol.Length - 1).Replace(",", "");
                                }
                            }
                            else
                            {
                                _amount = _amount.Substring(1, _amount.Length - _CurrencySymbol.Length - 1).Replace(",", "");
                            }
                        }
                        else
                        {
                            if (ProductConfigurations.DefaultCurrencyType == "MXN")
                            {
                                if (idx > 0)
                                {
                                    _amount = _amount.Substring(1, idx - _CurrencySymbol.Length - 1).Replace(",", "");
                                }
                                else
                                {
                                    _amount = _amount.Substring(1, _amount.Length - _CurrencySymbol.Length - 1).Replace(",", "");
                                }
                            }
                            else
                            {
                                if (idx > 0)
                                {
                                    _amount = _amount.Substring(1, idx - _CurrencySymbol.Length - 1).Replace(",", "");
                                }
                                else
                                {
                                    _amount = _amount.Substring(1, _amount.Length - _CurrencySymbol.Length - 1).Replace(",", "");
                                }
                            }                            
                        }

                        // Reformats the stripped number in the account's currency through the
                        // Amount setter, which only stores it.
                        Amount = _amount.FormatCurrencyString(_account1.CurrencyType);
                    }

                    // Re-evaluated after the amount may have changed.
                    ContinueButtonEnabled();
                }
                else if (_IsMXNEnabled == true)
                {
                    ContinueButtonEnabled();
                }

                // Clears the bypass and records the contract's send value, not the typed text, as
                // the value for the next early-return comparison.
                ByPass_TextChanged = false;
                oldAmount = transferResponse.ContractAmounts.Send.Value;
            }
            catch
            {
                // Any failure, such as an out-of-range Substring or a failed request, keeps
                // _amount and oldAmount as they were and only clears the bypass.
                ByPass_TextChanged = false;
            }
        }

        /// <summary>
        /// Unlike the send handler, this one raises ByPass_TextChanged at entry, so the Amount
        /// write below cannot re-enter SEntryField_TextChanged's logic. It recalculates only while
        /// MXN is enabled and _CurrencyCode is "MXN".
        /// </summary>
        public void SEntryFieldMXN_TextChanged(object sender, TextChangedEventArgs e)
        {
            try
            {
                if (decimal.TryParse(_amountMXN, out decimal typedAmountMXN) && typedAmountMXN == oldAmountMXN)
                    return;

                if (ByPass_TextChanged == true)
                    return;

                if (ByPass_MNX_TextChanged == true)
                    return;

                ByPass_TextChanged = true;

                if (_IsMXNEnabled == true)
                {
                    if ((_CurrencyCode == "MXN") && (_amountMXN != null))
                    {
                        if (decimal.TryParse(_amountMXN, out decimal value))
                        {
                            // Here the receive side is the input. The request result's Send is
                            // copied back and shown in the send field.
                            transferResponse.ContractAmounts.Receive.Value = value;
                            _transferHelper.response.ContractAmounts = Task.Run(() => _transferHelper.GetContractAmountsAsync()).Result;

                            transferResponse.ContractAmounts.Send = _transferHelper.response.ContractAmounts.Send;

                            if (value != 0)
                            {
                                ByPass_TextChanged = true;

                                Amount = _transferHelper.response.ContractAmounts.Send.Value.FormatCurrencyString(_transferHelper.response.ContractAmounts.Send.CurrencyType);
                            }
                        }
                    }

                    if (String.IsNullOrWhiteSpace(_amountMXN) || IsUsingDestinationCurrency == true)
                    {
                        // skip
                    }
                    else
                    {
                        ByPass_TextChanged = true;

                        if (ProductConfigurations.DefaultCurrencyType == "USD")
                        {
                            CurrencySymbol = "$";
                        }

                        // The currency code is looked up from the last contract response's
                        // Receive.CurrencyType, not from the selected account.
                        var idx = _amountMXN.LastIndexOf(_transferHelper.response.ContractAmounts.Receive.CurrencyType);
                        if (transferResponse != null
                            && transferResponse.ContractAmounts != null
                            && transferResponse.ContractAmounts.CurrencyISOCode != null &&
                            (transferResponse.ContractAmounts.CurrencyISOCode.ToUpper() == CurrencyType.MXN.ToString()
                            || transferResponse.ContractAmounts.CurrencyISOCode == transferResponse.ContractAmounts.ReceiveCurrencyISOCode))
                        {
                            // This branch starts the slice at the symbol's length rather than at
                            // 1. For example, "$5,000.00 MXN" with "$" gives idx 10, so
                            // Substring(1, 8) yields "5000.00" after the commas are removed. When
                            // the code is missing, idx is -1, both Substring calls throw, and the
                            // outer catch handles it.
                            try
                            {
                                _amountMXN = _amountMXN.Substring(_CurrencySymbol.Length, idx - _CurrencySymbol.Length - 1).Replace(",", "");
                            }
                            catch
                            {
                                _amountMXN = _amountMXN.Substring(_CurrencySymbol.Length, idx - _CurrencySymbol.Length).Replace(",", "");
                            }
                        }
                        else
                        {
                            if (ProductConfigurations.DefaultCurrencyType == "MXN")
                            {
                                if (idx > 0)
                                {
                                    _amountMXN = _amountMXN.Substring(1, idx - _CurrencySymbol.Length - 1).Replace(",", "");
                                }
                                else
                                {
                                    _amountMXN = _amountMXN.Substring(1, _amountMXN.Length - _CurrencySymbol.Length - 1).Replace(",", "");
                                }
                            }
                            else
                            {
                                if (idx > 0)
                                {
                                    _amountMXN = _amountMXN.Substring(1, idx - _CurrencySymbol.Length - 1).Replace(",", "");
                                }
                                else
                                {
                                    _amountMXN = _amountMXN.Substring(1, _amountMXN.Length - _CurrencySymbol.Length - 1).Replace(",", "");
                                }
                            }
                        }

                        // Formats with _CurrencyCode, which is "MXN" whenever this branch is
                        // reachable.
                        AmountMXN = _amountMXN.FormatCurrencyString(_CurrencyCode);
                    }
                }

                ByPass_TextChanged = false;
                // Records the contract's receive value for the next early-return comparison.
                oldAmountMXN = transferResponse.ContractAmounts.Receive.Value;
            }
            catch
            {
                ByPass_TextChanged = false;
            }
        }

        public async void GotoServiceOptionsPage(SendMoneyTransferResponse response)
        {
            // Passes the raw _amount string and the collected receiver, address and account. It
            // also passes the destination country code, which is read from _receiver, so a null
            // receiver throws inside this async void method.
            await NavigationService.NavigateAsync("SendMoneyServiceOptionsPage", Amount: _amount, Response: response, Receiver: _receiver, CountryId: _receiver.DestCountryCode, Address: _address, AccountType: _account1);
        }

        public async void NavigateCurrencySelectionTap_Tapped(object sender, EventArgs e)
        {
            SelectReceiverCurrencyPage currencyPage = new SelectReceiverCurrencyPage();
            currencyPage.CurrencySelected += OnCurrencySelected;

            await NavigationService.ShowModalPage(currencyPage);
        }

        /// <summary>
        /// TryParse leaves _amt at 0 on failure, so both zero and unparsable text are cleared on
        /// focus. For example, "0.00" becomes an empty field.
        /// </summary>
        public void SEntryField_Focused(object sender, FocusEventArgs e)
        {
            var _amt = 0.0m;

            decimal.TryParse(_amount, out _amt);

            if (_amt == 0)
                Amount = "";
        }

        /// <summary>
        /// Same rule as SEntryField_Focused, applied to the counterpart field.
        /// </summary>
        public void SEntryFieldMXN_Focused(object sender, FocusEventArgs e)
        {
            var _amt = 0.0m;

            decimal.TryParse(_amountMXN, out _amt);

            if (_amt == 0)
                AmountMXN = "";
        }

        private void OnAddressSelected(object senderx, AddressSelectedEventArg ex)
        {
            Street = ex.Street;
            // Builds one display line. For example, City "A", State "B" and PostalCode "C" give
            // "A, B C".
            CityStateZip = ex.City + ", " + ex.State + " " + ex.PostalCode;

            _address = new Addresses()
            {
                Street1 = _street,
                City = ex.City,
                State = ex.State,
                Country = ex.CountryId,
                PostalCode = ex.PostalCode
            };

            // Street2 repeats the street followed by the second line. It is set to an empty string
            // when there is no second line.
            if (string.IsNullOrWhiteSpace(ex.Line2))
            {
                _address.Street2 = "";
            }
            else
            {
                _address.Street2 = _street + " " + ex.Line2;
            }

            ContinueButtonEnabled();
        }

        private void OnPhoneNumberSelected(object senderx, PhoneNumberSelectedEventArg ex)
        {
            PhoneNumber = ex.PhoneNumber;

            // The continue-button check runs on a thread-pool task that is not awaited, so this
            // handler returns before it finishes.
            Task.Factory.StartNew(() =>
            {
                ContinueButtonEnabled();
            });
        }

        private void OnAccountSelected(object senderx, AccountSelectedEventArg ex)
        {
            Account = ex.AccountNumber;

            // Builds a local account record from the event. Status is stored as its string form.
            _account1 = new Accounts
            {
                AccountType = ex.AccountType,
                AccountHolder = ex.AccountHolder,
                CurrencyType = ex.CurrencyType,
                Description = ex.Description,
                Balance = ex.Balance,
                Status = ex.Status.ToString()
            };

            AccountBalance = AppResources.Balance + _account1.Balance;

            try
            {
                // Parses the balance with the current culture's currency symbol and group
                // separators allowed. For example, "$1,200.50" parses to 1200.50 under a culture
                // whose symbol is "$". Any parse failure falls back to the contract's current send
                // value.
                AccountTransferMaxDefault = (decimal.Parse(_account1.Balance, System.Globalization.NumberStyles.AllowCurrencySymbol | System.Globalization.NumberStyles.Number));
            }
            catch
            {
                AccountTransferMaxDefault = transferResponse.ContractAmounts.Send.Value;
            }

            // An account number starting with '0' shows the AccountOpen message and returns before
            // the continue button is re-evaluated.
            if (!string.IsNullOrWhiteSpace(_account) && _account[0] == '0')
            {
                AccountErrorText = AppResources.AccountOpen;
                IsAccountErrorTextVisible = true;
                return;
            }

            ContinueButtonEnabled();
        }

        private void OnCurrencySelected(object senderx, CurrencySelectedEventArg ex)
        {
            // Country "US" selects USD and hides the destination-currency option. Any other
            // country selects MXN and shows the receiver's destination currency labels, with USD
            // as the counterpart.
            if (ex.CountryId == "US")
            {
                IsUsingDestinationCurrencyVisible = false;
                CurrencyType = CurrencyType.USD;
            }
            else
            {
                IsUsingDestinationCurrencyVisible = true;
                CurrencyType = CurrencyType.MXN;

                CurrencyCode = NavigationService.Receiver.DestinationCurrency;
                CurrencySymbol = NavigationService.Receiver.DestinationCurrencySymbol;
                CurrencyCodeMXN = "USD";
                CurrencySymbolMXN = "$";
            }

            // The submission runs on an unawaited background task. IsUsingDestinationCurrency
            // changes only after SendMoneyAsync completes, so text changes during that call still
            // see its previous value.
            Task.Factory.StartNew(() =>
            {
                _transferHelper.SendMoneyAsync(Amon: _amount, Response: _transferHelper.response, Receiver: _receiver, Address: _address, AccountType: _account1, Currency: CurrencyType).Wait();

                IsUsingDestinationCurrency = CurrencyType == CurrencyType.MXN ? true : false;

                ContinueButtonEnabled();
            });
        }
    }
}
