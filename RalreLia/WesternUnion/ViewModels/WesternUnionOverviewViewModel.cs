/*
 * Builds a Western Union history screen from the current banking session. The view model merges
 * the session's sent and received transfers into one observable list of flat display rows, sent
 * rows first. It also holds flags for second-factor, waiting-period and blocked-access states, and
 * handlers that route taps either to description pages or to a modal. The constructor only resets
 * the session timeout and clears the flags, so LoadWUData must be called separately to fill the
 * list. WUDataModel is the row type: it stores each field through a compare-then-store setter and
 * composes a few display strings from those fields.
 */
using System;

using System.Collections.ObjectModel;
using Xamarin.Forms;
using System.Globalization;
using RalreLia.ViewModels;
using Prism.Navigation;
using Prism.Services;

using RalreLia.Helpers;
using Prism.Ioc;
using Bank.Online.WesternUnion;
using RalreLia.Views;
using Bank.Online.CUSession;

using Prism.Commands;
using System.Linq;

namespace RalreLia.WesternUnion.ViewModels
{
    /// <summary>
    /// Screen state for the transfer overview; all navigation goes through the inherited
    /// NavigationService.
    /// </summary>
    public class WesternUnionOverviewViewModel : ViewModelBase
    {
        /// <summary>
        /// Backing list that LoadWUData fills directly after assigning a fresh collection to
        /// WUHistory.
        /// </summary>
        private ObservableCollection<WUDataModel> _wUHistory;
        /// <summary>
        /// The setter raises a change notification only when a different collection instance is
        /// assigned. Later item additions reach the view through the collection's own change
        /// events.
        /// </summary>
        public ObservableCollection<WUDataModel> WUHistory
        {
			set
			{
				if (_wUHistory != value)
				{
					_wUHistory = value;
					RaisePropertyChanged(nameof(WUHistory));
				}
			}
        }

        /// <summary>
        /// SecondFactorEnabled and SecondFactorDisabled are independent flags. Nothing here keeps
        /// them opposite, and Reset sets both to false.
        /// </summary>
        private bool _secondFactorEnabled;
        public bool SecondFactorEnabled
        {
			set
			{
				if (_secondFactorEnabled != value)
				{
					_secondFactorEnabled = value;
					RaisePropertyChanged(nameof(SecondFactorEnabled));
				}
			}
        }

        private bool _secondFactorDisabled;
        public bool SecondFactorDisabled
        {
			set
			{
				if (_secondFactorDisabled != value)
				{
					_secondFactorDisabled = value;
					RaisePropertyChanged(nameof(SecondFactorDisabled));
				}
			}
        }
        /// <summary>
        /// Like the other state flags, this notifies only when the value actually changes.
        /// </summary>
        private bool _waitingPeriodEnabled;
        public bool WaitingPeriodEnabled
        {
			set
			{
				if (_waitingPeriodEnabled != value)
				{
					_waitingPeriodEnabled = value;
					RaisePropertyChanged(nameof(WaitingPeriodEnabled));
				}
			}
        }

        private bool _wUAccessBlockedEnabled;
        public bool WUAccessBlockedEnabled
        {
			set
			{
				if (_wUAccessBlockedEnabled != value)
				{
                    _wUAccessBlockedEnabled = value;
					RaisePropertyChanged(nameof(WUAccessBlockedEnabled));
				}
			}
        }

        /// <summary>
        /// Notifies the view only on a real change; a null-to-null or same-text assignment does
        /// nothing.
        /// </summary>
        private string _blockedReasonMessage;
        public string BlockedReasonMessage
        {
			set
			{
				if (_blockedReasonMessage != value)
				{
					_blockedReasonMessage = value;
					RaisePropertyChanged(nameof(BlockedReasonMessage));
				}
			}
        }

        /// <summary>
        /// Stored without any change notification, separately from the NavigationService that the
        /// handlers below use.
        /// </summary>
        private INavigation _navigation;
        protected INavigation _nav
        {
			set
			{
				if (_navigation != value)
				{
                    _navigation = value;
				}
			}
        }

        /// <summary>
        /// Holds the profile passed to SetWUProfileAndSecondFactorState; it raises no property
        /// notification.
        /// </summary>
        private WUUserProfile _senderProfile;
        protected WUUserProfile SenderProfile
        {
			set
			{
				if (_senderProfile != value)
				{
					_senderProfile = value;
				}
			}
        }

        /// <summary>
        /// Stored only when the value differs, with no notification to the view.
        /// </summary>
        private WUDataModel _firstItem;
        public WUDataModel FirstItem
        {
			set
			{
				if(_firstItem != value)
				{
					_firstItem = value;
				}
			}
        }

		/// <summary>
		/// Localizes the title, reports activity to the session so its timeout restarts under this
		/// screen's label, then clears the flags. The history is not loaded at this point.
		/// </summary>
		public WesternUnionOverviewViewModel(INavigationService navigationService)
			: base(navigationService)
		{
			Title = LocalizeUtils.Instance.Localize("SYTADOR MOBILE BANKING");
			CUSession.CurrentBankingSession.Events.SessionTimeoutHasReset("Western Union Overview");
			Reset();
		}

		/// <summary>
		/// Returns all four visibility flags to false; each setter notifies only for flags that
		/// were true.
		/// </summary>
		public void Reset()
		{
			SecondFactorEnabled = false;
			SecondFactorDisabled = false;
			WaitingPeriodEnabled = false;
			WUAccessBlockedEnabled = false;
		}

        /// <summary>
        /// The new WUUserProfile is replaced at once by Profile.UserProfile, so Profile must not be
        /// null. None of the second-factor flags are changed here.
        /// </summary>
        public void SetWUProfileAndSecondFactorState(WesternUnionProfile Profile)
        {
			SenderProfile = new WUUserProfile();
			SenderProfile = Profile.UserProfile;

        }

		public void LoadWUProfile()
		{
			
		}

		/// <summary>
		/// Rebuilds the history: a new collection is assigned first, then one row is appended per
		/// sent transfer and then per received transfer.
		/// </summary>
		public void LoadWUData()
		{
            WUHistory = new ObservableCollection<WUDataModel>();
			// If there is no session or no Western Union data, these come out null. The ??
			// fallbacks below then make both loops run zero times, leaving an empty list.
			var senderTransfers = CUSession.CurrentBankingSession?.WesternUnion?.SenderTransfers;
			var receiverTransfers = CUSession.CurrentBankingSession?.WesternUnion?.ReceiverTransfers;

			foreach (var transfer in senderTransfers ?? Enumerable.Empty<SendMoneyTransfer>())
			{
				// Sent-row mapping: Amount takes the funding amount, while AmountSent and
				// CurrencySymbolSent take the sending amount and currency.
				WUDataModel Item = new WUDataModel();
				Item.MTCNNumberText = transfer.MTCN;
				Item.Amount = transfer.FundingAmount;
				Item.AmountSent = transfer.SendingAmount;
				Item.CurrencySymbolSent = transfer.SendingCurrency;
				Item.ReceiverName = transfer.ReceiverName;
				Item.Date = transfer.DateSent;
				Item.Status = transfer.Status;
				Item.SendTransaction = true;
				Item.SendingCurrency = transfer.SendingCurrency;
				Item.ReceivingCurrency = transfer.ReceivingCurrency;
				Item.IsEmpty = false;

				Item.SendMoneyTransfer = transfer;

				// Customers
				Item.AccountName = senderTransfers.FirstOrDefault()?.AccountName;
				Item.AccountMask = senderTransfers.FirstOrDefault()?.AccountMask;
				Item.ForiegnAmount = transfer.FundingAmount;
				Item.ForiegnCurrencySymbol = transfer.FundingCurrency;

                Item.GrossAmount = transfer.FundingAmount;
				Item.SenderName = transfer.SenderName;
				Item.SenderStreet = transfer.AddressStreet;
				Item.SenderCity = transfer.AddressCity;
				Item.SenderState = transfer.AddressState;
				Item.SenderStateCode = transfer.AddressStateCode;
				Item.SenderPostalCode = transfer.AddressPostalCode;
				Item.SenderCountry = transfer.AddressCountry;
				Item.SenderCountryId = transfer.AddressCountryId;
				Item.SenderPhoneNumber = transfer.PhoneNumber;

				Item.ReceiverName = transfer.ReceiverName;
				Item.ReceiverCity = transfer.VendorAddressCity;
				Item.ReceiverState = transfer.VendorAddressState;
				Item.ReceiverCountry = transfer.VendorAddressCountry;

				Item.SenderSMSNotify = senderTransfers.FirstOrDefault()?.NotifyBy;
				Item.SenderEmailNotify = senderTransfers.FirstOrDefault()?.Email;
				Item.TestQuestion = transfer.TestQuestion;
				Item.TestQuestionAnswer = transfer.TestAnswer;
                Item.ServiceType = transfer.WUServiceType;

				// Both destination labels are fixed text, whatever the transfer's actual addresses
				// are.
				Item.SenderDestination = "Out of the country";
				Item.ReceiverDestination = "United States";

				Item.Fees = transfer.SendingFees;
				Item.Taxes = transfer.SendingTaxes;
				Item.Discounts = transfer.SendingDiscounts;
				// SendingTotal copies SendingAmount as is, with no fees, taxes or discounts added.
				// A sending amount of 100 with fees of 5 still gives 100.
				Item.SendingTotal = transfer.SendingAmount;

				Item.ExchangeRate = transfer.ExchangeRate;
				Item.ReceivingAmount = transfer.ReceivingAmount;
				Item.ReceivingTaxes = transfer.ReceivingTaxes;
				Item.ReceivingTotal = transfer.ReceivingAmount;

				// Adding to the backing field adds to the same instance that WUHistory was just
				// set to, so the view receives each addition.
				_wUHistory.Add(Item);
			}

			foreach (var transfer in receiverTransfers ?? Enumerable.Empty<ReceiveMoneyTransfer>())
			{
				// Received-row mapping: the sender's name goes into ReceiverName, so
				// ReceiverNameLine reads "<sender> received". Amount takes the receiving amount.
				WUDataModel Item = new WUDataModel();
				Item.MTCNNumberText = transfer.MTCN;
				Item.Amount = transfer.ReceivingAmount;
				Item.AmountSent = transfer.FundingAmount;
				Item.CurrencySymbolSent = transfer.ReceivingCurrency;
				Item.ReceiverName = transfer.SenderName;
				Item.Date = transfer.StatusDate;
				Item.Status = transfer.Status;
				Item.SendTransaction = false;
				Item.SendingCurrency = transfer.SendingCurrency;
				Item.ReceivingCurrency = transfer.ReceivingCurrency;
				Item.IsEmpty = false;

				Item.ReceiveMoneyTransfer = transfer;

				// Customers
				Item.AccountName = transfer.ReceiverName;
				Item.AccountMask = transfer.ReceiverName;
				Item.ForiegnAmount = transfer.FundingAmount;
				Item.ForiegnCurrencySymbol = transfer.FundingCurrency;

				Item.GrossAmount = transfer.FundingAmount;
				Item.SenderName = transfer.SenderName;
				Item.SenderStreet = transfer.SenderAddressLine1;
				Item.SenderCity = transfer.SenderCity;
				Item.SenderState = transfer.SenderState;

				Item.ServiceType = transfer.WUServiceType;

				Item.SenderDestination = "Out of the country";
				Item.ReceiverDestination = "United States";

				// Fee, tax and discount values come from the receiving side of the transfer.
				// ExchangeRate is never set for received rows, so it stays 0.
				Item.Fees = transfer.ReceivingFees;
				Item.Taxes = transfer.ReceivingTaxes;
				Item.Discounts = transfer.ReceivingDiscounts;
				Item.SendingTotal = transfer.ReceivingFees;

				Item.ReceivingAmount = transfer.ReceivingAmount;
				Item.ReceivingFees = transfer.ReceivingFees;
				Item.ReceivingTaxes = transfer.ReceivingTaxes;
				Item.ReceivingTotal = transfer.ReceivingAmount;

				_wUHistory.Add(Item);
			}
		}

        /// <summary>
        /// Async void event handler: when THM is enabled, it opens the Western Union modal tagged
        /// with the sender-transfer ID; otherwise it navigates to the sent-money description page.
        /// Any exception is not returned to the caller.
        /// </summary>
        public async void Sender_BlockingClicked(object sender, EventArgs e)
        {

			if (CUSession.THMEnabled)
			{
				await this.RequestModal(PageNames.WesternUnionModal,
				new NavigationParameters { { "ModalID", ReferenceModals.SenderMoneyTransfer } });
			}
			else
			{
				await NavigationService.NavigateAsync(PageNames.WUSentMoneyDescriptionPage);
			}
        }

		/// <summary>
		/// After the base handling, a GoBackAsync is queued on the main thread, so arriving at this
		/// page immediately pops navigation back. The returned task is not awaited.
		/// </summary>
		public override async void OnNavigatedTo(INavigationParameters parameters)
		{
            base.OnNavigatedTo(parameters);
			Xamarin.Forms.Device.BeginInvokeOnMainThread(() =>
            {
                NavigationService.GoBackAsync();
            });
        }
		/// <summary>
		/// Receive-side counterpart of Sender_BlockingClicked, using the receive-transfer modal ID
		/// and the receive description page.
		/// </summary>
		public async void ReceiveMoney_BlockingClicked(object sender, EventArgs e)
		{
			if (CUSession.THMEnabled)
			{
				await this.RequestModal(PageNames.WesternUnionModal,
				new NavigationParameters { { "ModalID", ReferenceModals.ReceiveMoneyTransfer } });
			}
			else
			{
				await NavigationService.NavigateAsync(PageNames.WUReceiveMoneyDescriptionPage);
			}
        }
        /// <summary>
        /// The tapped item is not read; every tap opens the same sent-money description page.
        /// </summary>
        public async void TransferList_ItemTapped(object sender, ItemTappedEventArgs e)
        {
            await NavigationService.NavigateAsync(PageNames.WUSentMoneyDescriptionPage);
        }
		/// <summary>
		/// The response argument is not used; navigation does not depend on it.
		/// </summary>
		public async void GotoReceiveHistory(ReceiveMoneyTransfer response)
        {
            await NavigationService.NavigateAsync(PageNames.WUReceivedMoneyDescriptionPage);
        }
    }

	/// <summary>
	/// One display row for either direction of transfer. Its setters raise no change notifications,
	/// so bound views pick up values only when the row is first rendered. The computed lines read
	/// the backing fields directly.
	/// </summary>
	public class WUDataModel
	{
		/// <summary>
		/// Sent rows take DateSent and received rows take StatusDate.
		/// </summary>
		private DateTime _date;
		public DateTime Date
		{
			set
			{
				if (_date != value)
				{
					_date = value;
				}
			}
		}

		// Request WU History Line 1
		private string _MTCNNumberText;
		public string MTCNNumberText
		{
			set
			{
				if (_MTCNNumberText != value)
				{
					_MTCNNumberText = value;
				}
			}
		}

		private decimal _amount;
		public decimal Amount
		{
			set
			{
				if (_amount != value)
				{
					_amount = value;
				}
			}
		}

		private decimal _amountSent;
		public decimal AmountSent
		{
			set
			{
				if (_amountSent != value)
				{
					_amountSent = value;
				}
			}
		}

		private string _currencySymbolSent;
		public string CurrencySymbolSent
		{
			set
			{
				if (_currencySymbolSent != value)
				{
					_currencySymbolSent = value;
				}
			}
		}

		/// <summary>
		/// Prefixes the current culture's currency symbol to _amount, formatted by decimal's
		/// default ToString; the row's own currency fields are ignored. Under en-US, an amount of
		/// 25.50 gives "$25.50 sent".
		/// </summary>
		public string AmountLine
		{
			get
			{
				var line = CultureInfo.CurrentCulture.NumberFormat.CurrencySymbol + _amount + " sent";
				return line;
			}
		}

		// Receiver
		private string _receiverName;
		public string ReceiverName
		{
			set
			{
				if (_receiverName != value)
				{
					_receiverName = value;
				}
			}
		}

		/// <summary>
		/// A null name still yields the text " received", because string concatenation treats null
		/// as empty.
		/// </summary>
		public string ReceiverNameLine
		{
			get
			{
				var line = _receiverName + " received";
				return line;
			}
		}

		// Account Debited
		private string _accountName;
		public string AccountName
		{
			set
			{
				if (_accountName != value)
				{
					_accountName = value;
				}
			}
		}
		private string _accountMask;
		public string AccountMask
		{
			set
			{
				if (_accountMask != value)
				{
					_accountMask = value;
				}
			}
		}

		/// <summary>
		/// Read by the view as the debited-account caption; a null name gives " debited".
		/// </summary>
		public string AccountNameLine
		{
			get
			{
				var line = _accountName + " debited";
				return line;
			}
		}

		private decimal _foriegnAmount;
		public decimal ForiegnAmount
		{
			set
			{
				if (_foriegnAmount != value)
				{
					_foriegnAmount = value;
				}
			}
		}

		private string _foriegnCurrencySymbol;
		public string ForiegnCurrencySymbol
		{
			set
			{
				if (_foriegnCurrencySymbol != value)
				{
					_foriegnCurrencySymbol = value;
				}
			}
		}

		/// <summary>
		/// Uses the current culture's symbol, not _foriegnCurrencySymbol. A funding amount of 10 in
		/// euros still shows "$10" under en-US.
		/// </summary>
		public string ForiegnAmountLine
		{
			get
			{
				var line = CultureInfo.CurrentCulture.NumberFormat.CurrencySymbol + _foriegnAmount;
				return line;
			}
		}

		// Status
		private string _status;
		public string Status
		{
			set
			{
				if (_status != value)
				{
					_status = value;
				}
			}
		}

		/// <summary>
		/// Every row returns the same image path, whatever its direction or status.
		/// </summary>
		public string PictureSource
		{
			get
			{
				return "images/pinWesternUnion@2x.png";
			}
		}

		/// <summary>
		/// LoadWUData sets this to false for every row it builds.
		/// </summary>
		private bool _isEmpty;
		public bool IsEmpty
		{
			set
			{
				if (_isEmpty != value)
				{
					_isEmpty = value;
				}
			}
		}

		// BindingModel
		private bool _sendTransaction;
		/// <summary>
		/// True for rows built from sender transfers and false for rows from receiver transfers; it
		/// is the only field that records direction.
		/// </summary>
		public bool SendTransaction
		{
			set
			{
				if (_sendTransaction != value)
				{
					_sendTransaction = value;
				}
			}
		}

		private string _sendingCurrency;
		public string SendingCurrency
		{
			set
			{
				if (_sendingCurrency != value)
				{
					_sendingCurrency = value;
				}
			}
		}

		private string _receivingCurrency;
		public string ReceivingCurrency
		{
			set
			{
				if (_receivingCurrency != value)
				{
					_receivingCurrency = value;
				}
			}
		}

		/// <summary>
		/// Keeps a reference to the source transfer, so the full record stays reachable from the
		/// row. It is set only on sent rows.
		/// </summary>
		private SendMoneyTransfer _sendMoneyTransfer;
		public SendMoneyTransfer SendMoneyTransfer
		{
			set
			{
				if (_sendMoneyTransfer != value)
				{
					_sendMoneyTransfer = value;
				}
			}
		}

		/// <summary>
		/// Set only on received rows; on sent rows it stays null.
		/// </summary>
		private ReceiveMoneyTransfer _receiveMoneyTransfer;
		public ReceiveMoneyTransfer ReceiveMoneyTransfer
		{
			set
			{
				if (_receiveMoneyTransfer != value)
				{
					_receiveMoneyTransfer = value;
				}
			}
		}

		private decimal _grossAmount;
		public decimal GrossAmount
		{
			set
			{
				if (_grossAmount != value)
				{
					_grossAmount = value;
				}
			}
		}

		private string _senderName;
		public string SenderName
		{
			set
			{
				if (_senderName != value)
				{
					_senderName = value;
				}
			}
		}

		private string _senderStreet;
		public string SenderStreet
		{
			set
			{
				if (_senderStreet != value)
				{
					_senderStreet = value;
				}
			}
		}

		private string _senderCity;
		public string SenderCity
		{
			set
			{
				if (_senderCity != value)
				{
					_senderCity = value;
				}
			}
		}

		private string _senderState;
		public string SenderState
		{
			set
			{
				if (_senderState != value)
				{
					_senderState = value;
				}
			}
		}

		private string _senderStateCode;
		public string SenderStateCode
		{
			set
			{
				if (_senderStateCode != value)
				{
					_senderStateCode = value;
				}
			}
		}

		private string _senderPostalCode;
		public string SenderPostalCode
		{
			set
			{
				if (_senderPostalCode != value)
				{
					_senderPostalCode = value;
				}
			}
		}

		private string _senderCountry;
		public string SenderCountry
		{
			set
			{
				if (_senderCountry != value)
				{
					_senderCountry = value;
				}
			}
		}

		private string _senderCountryId;
		public string SenderCountryId
		{
			set
			{
				if (_senderCountryId != value)
				{
					_senderCountryId = value;
				}
			}
		}

		private string _senderPhoneNumber;
		public string SenderPhoneNumber
		{
			set
			{
				if (_senderPhoneNumber != value)
				{
					_senderPhoneNumber = value;
				}
			}
		}

		private string _senderDestination;
		public string SenderDestination
		{
			set
			{
				if (_senderDestination != value)
				{
					_senderDestination = value;
				}
			}
		}

		private string _receiverDestination;
		public string ReceiverDestination
		{
			set
			{
				if (_receiverDestination != value)
				{
					_receiverDestination = value;
				}
			}
		}

		private string _receiverCity;
		public string ReceiverCity
		{
			set
			{
				if (_receiverCity != value)
				{
					_receiverCity = value;
				}
			}
		}

		private string _receiverState;
		public string ReceiverState
		{
			set
			{
				if (_receiverState != value)
				{
					_receiverState = value;
				}
			}
		}

		private string _receiverCountry;
		public string ReceiverCountry
		{
			set
			{
				if (_receiverCountry != value)
				{
					_receiverCountry = value;
				}
			}
		}

		/// <summary>
		/// Joins name and mask with no separator; either one being null contributes nothing.
		/// </summary>
		public string AccountNamewMask
		{
			get
			{
				var line = _accountName + _accountMask;
				return line;
			}
		}

		/// <summary>
		/// For sent rows this is filled from the first sender transfer's NotifyBy, like the account
		/// fields.
		/// </summary>
		private string _senderSMSNotify;
		public string SenderSMSNotify
		{
			set
			{
				if (_senderSMSNotify != value)
				{
					_senderSMSNotify = value;
				}
			}
		}

		private string _senderEmailNotify;
		public string SenderEmailNotify
		{
			set
			{
				if (_senderEmailNotify != value)
				{
					_senderEmailNotify = value;
				}
			}
		}

		private string _testQuestion;
		public string TestQuestion
		{
			set
			{
				if (_testQuestion != value)
				{
					_testQuestion = value;
				}
			}
		}

		private string _testQuestionAnswer;
		public string TestQuestionAnswer
		{
			set
			{
				if (_testQuestionAnswer != value)
				{
					_testQuestionAnswer = value;
				}
			}
		}

		private string _serviceType;
		public string ServiceType
		{
			set
			{
				if (_serviceType != value)
				{
					_serviceType = value;
				}
			}
		}

		private decimal _fees;
		public decimal Fees
		{
			set
			{
				if (_fees != value)
				{
					_fees = value;
				}
			}
		}

		private decimal _taxes;
		public decimal Taxes
		{
			set
			{
				if (_taxes != value)
				{
					_taxes = value;
				}
			}
		}

		private decimal _discounts;
		public decimal Discounts
		{
			set
			{
				if (_discounts != value)
				{
					_discounts = value;
				}
			}
		}

		/// <summary>
		/// Sent rows copy the sending amount here, while received rows copy the receiving fees.
		/// </summary>
		private decimal _sendingTotal;
		public decimal SendingTotal
		{
			set
			{
				if (_sendingTotal != value)
				{
					_sendingTotal = value;
				}
			}
		}

		/// <summary>
		/// Filled only for sent rows.
		/// </summary>
		private decimal _exchangeRate;
		public decimal ExchangeRate
		{
			set
			{
				if (_exchangeRate != value)
				{
					_exchangeRate = value;
				}
			}
		}

		private decimal _receivingAmount;
		public decimal ReceivingAmount
		{
			set
			{
				if (_receivingAmount != value)
				{
					_receivingAmount = value;
				}
			}
		}

		/// <summary>
		/// Filled only for received rows; sent rows leave it at 0.
		/// </summary>
		private decimal _receivingFees;
		public decimal ReceivingFees
		{
			set
			{
				if (_receivingFees != value)
				{
					_receivingFees = value;
				}
			}
		}

		private decimal _receivingTaxes;
		public decimal ReceivingTaxes
		{
			set
			{
				if (_receivingTaxes != value)
				{
					_receivingTaxes = value;
				}
			}
		}

		/// <summary>
		/// Both row kinds copy the receiving amount here unchanged.
		/// </summary>
		private decimal _receivingTotal;
		public decimal ReceivingTotal
		{
			set
			{
				if (_receivingTotal != value)
				{
					_receivingTotal = value;
				}
			}
		}
	}
}
