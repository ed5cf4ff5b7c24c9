/*
 * Backs a page that shows one scheduled person-to-person payment and lets the user edit, cancel,
 * retry or close it. Initialize copies the payment from the "Response" navigation parameter into
 * bindable strings and flags, or shows only the retry view when no payment arrives; OnNavigatedTo
 * may then open a status popup. The client made in the constructor serves both the retry send and
 * the cancel call. paymentId, set in Initialize, links the cancel request, the edit hand-off and
 * the cache eviction in Destroy, while bPassRefeshToCallerOnClose carries a confirmed cancel
 * through to the Close navigation.
 */
using System;
using System.Threading.Tasks;
using RalreLia.SendMoney.Models;
using RalreLia.ViewModels;
using Xamarin.CommunityToolkit.ObjectModel;
using Xamarin.CommunityToolkit.Extensions;
using Xamarin.Forms;
using RalreLia.Controls;
using Prism.Navigation;
using Prism.Events;
using RalreLia.Helpers;
using System.Linq;
using Core.Consumer.P2P.Payments;
using Core.Consumer.P2P.Recipients;
using Enterprise.Portable.Account.Models.P2P;
using RalreLia.Models;
using Xamarin.Essentials;
using System.Text.RegularExpressions;
using RalreLia.Services;
using RalreLia.ResourceLibrary;

namespace RalreLia.SendMoney.ViewModels
{
	using PaymentStatus = Core.Consumer.P2P.Payments.PaymentStatus;
	public partial class SendMoneyViewPaymentDetailsViewModel : ViewModelBase
	{
		readonly AsyncCommand _closeCommand;
		public AsyncCommand CloseCommand => _closeCommand;

		readonly AsyncCommand _cancelCommand;
		public AsyncCommand CancelCommand => _cancelCommand;

		readonly AsyncCommand _editCommand;
		public AsyncCommand EditCommand => _editCommand;

		readonly AsyncCommand _sendMoneyRetryCommand;
		public AsyncCommand SendMoneyRetryCommand => _sendMoneyRetryCommand;

		bool _isModified = false;
		public bool IsModified
		{
			get { return _isModified; }
			set { SetProperty(ref _isModified, value); }
		}

		string _contactName;
		public string ContactName
		{
			get { return _contactName; }
			set { SetProperty(ref _contactName, value); }
		}

		string _contactPhone;
		public string ContactPhone
		{
			get { return _contactPhone; }
			set { SetProperty(ref _contactPhone, value); }
		}

		string _contactEmail;
		public string ContactEmail
		{
			get { return _contactEmail; }
			set { SetProperty(ref _contactEmail, value); }
		}

		bool _isMethodPhone;
		public bool IsMethodPhone
		{
			get { return _isMethodPhone; }
			set { SetProperty(ref _isMethodPhone, value); }
		}

		string _accountNumber;
		public string AccountNumber
		{
			get { return _accountNumber; }
			set { SetProperty(ref _accountNumber, value); }
		}

		string _amountToSend;
		public string AmountToSend
		{
			get { return _amountToSend; }
			set { SetProperty(ref _amountToSend, value); }
		}

		string _sendOnDate;
		public string SendOnDate
		{
			get { return _sendOnDate; }
			set { SetProperty(ref _sendOnDate, value); }
		}

		string _deliverByDate;
		public string DeliverByDate
		{
			get { return _deliverByDate; }
			set { SetProperty(ref _deliverByDate, value); }
		}

		string _noteToRecipient;
		public string NoteToRecipient
		{
			get { return _noteToRecipient; }
			set { SetProperty(ref _noteToRecipient, value); }
		}

		string _sendStatus;
		public string SendStatus
		{
			get { return _sendStatus; }
			set { SetProperty(ref _sendStatus, value); }
		}

		string _sendStatusDesc;
		public string SendStatusDesc
		{
			get { return _sendStatusDesc; }
			set { SetProperty(ref _sendStatusDesc, value); }
		}

		string _cancelledOnDate;
		public string CancelledOnDate
		{
			get { return _cancelledOnDate; }
			set { SetProperty(ref _cancelledOnDate, value); }
		}

		bool _isPhoneVisible;
		public bool IsPhoneVisible
		{
			get => _isPhoneVisible;
			set => SetProperty(ref _isPhoneVisible, value);
		}

		bool _isEmailVisible;
		public bool IsEmailVisible
		{
			get => _isEmailVisible;
			set => SetProperty(ref _isEmailVisible, value);
		}

		bool _isCancelledOnVisible;
		public bool IsCancelledOnVisible
		{
			get => _isCancelledOnVisible;
			set => SetProperty(ref _isCancelledOnVisible, value);
		}

		bool _buttonsEnabled;
		public bool ButtonsEnabled
		{
			get => _buttonsEnabled;
			set => SetProperty(ref _buttonsEnabled, value);
		}

		bool _cancelButtonsEnabled;
		public bool CancelButtonsEnabled
		{
			get => _cancelButtonsEnabled;
			set => SetProperty(ref _cancelButtonsEnabled, value);
		}

		bool _isFooterVisible;
		public bool IsFooterVisible
		{
			get => _isFooterVisible;
			set => SetProperty(ref _isFooterVisible, value);
		}

		bool _isRetryVisible;
		public bool IsRetryVisible
		{
			get => _isRetryVisible;
			set => SetProperty(ref _isRetryVisible, value);
		}

		/// <summary>
		/// Derived from IsRetryVisible rather than stored, so the body and the retry view are never
		/// shown together.
		/// </summary>
		public bool IsBodyVisible
		{
			get => !IsRetryVisible;
		}

		string _errorMessage;
		public string ErrorMessage
		{
			get => _errorMessage;
			set => SetProperty(ref _errorMessage, value);
		}

		Style EnabledButtonStyle => (Style)Application.Current.Resources["Button"];
		/// <summary>
		/// Each view model gets its own copies of the outline style, so the per-payment colours
		/// written in Initialize do not leak into the shared application resource.
		/// </summary>
		public Style EditButtonStyle { get; } = CopyStyle("ButtonOutline");
		public Style CancelButtonStyle { get; } = CopyStyle("ButtonOutline");

		/// <summary>
		/// Builds a new Style whose setters are fresh Setter objects with the same property and
		/// value, in the source's order. Initialize writes Setters[0] to [2] by index, so the
		/// "ButtonOutline" resource must keep at least three setters in that order.
		/// </summary>
		private static Style CopyStyle(string key)
		{
			var source = (Style)Application.Current.Resources[key];
			var copy = new Style(source.TargetType) { BasedOn = source.BasedOn, ApplyToDerivedTypes = source.ApplyToDerivedTypes };
			foreach (var setter in source.Setters)
				copy.Setters.Add(new Setter { Property = setter.Property, Value = setter.Value });
			return copy;
		}

		string _p2pOverviewFooterText;
		public string P2POverviewFooterText
		{
			get => _p2pOverviewFooterText;
			set => SetProperty(ref _p2pOverviewFooterText, value);
		}

		SendMoneyClient client;

		SendMoneyScheduledPaymentData scheduledPaymentData;

		/// <summary>
		/// Stays null until Initialize sees a payment; Destroy evicts the cache only when it is
		/// set.
		/// </summary>
		string paymentId = null;

		/// <summary>
		/// Set once the user confirms a cancel, even if the cancel call then fails, so that Close
		/// asks the previous page to refresh.
		/// </summary>
		bool bPassRefeshToCallerOnClose = false;

		public SendMoneyViewPaymentDetailsViewModel(INavigationService navigationService, IEventAggregator eventAggregator)
			: base(navigationService)
		{
			// The client is used only by the retry send and the cancel call, never during display.
			RemoteServices.SendMoneyServices.TryCreate(out client);

			_closeCommand = new AsyncCommand(CloseCommandSelected);
			_cancelCommand = new AsyncCommand(CancelCommandSelected);
			_editCommand = new AsyncCommand(EditCommandSelected);
			_sendMoneyRetryCommand = new AsyncCommand(SendMoneyRetryCommandSelected);
		}
		#region ViewModelBase
		/// <summary>
		/// Expects a P2PPaymentResponse under "Response"; the cast throws if another type is passed
		/// there. ScheduleDate and ScheduledDeliveryDate must have values, because .Value throws on
		/// an empty nullable.
		/// </summary>
		public async override void Initialize(INavigationParameters parameters)
		{
			base.Initialize(parameters);

			var response = (P2PPaymentResponse)parameters["Response"];
			if (response.Payment != null)
			{
				// An empty or null phone leaves this placeholder, which later fails long.TryParse,
				// so NewModelFromFrom sends no phone for it.
				ContactPhone = "no phone";

				if (response.Payment.Transferee.Phone != null)
				{
					if (response.Payment.Transferee.Phone.Length > 0)
						ContactPhone = response.Payment.Transferee.Phone;
				}
				ContactName = response.Payment.Transferee.FirstName + " " + response.Payment.Transferee.LastName;
				ContactEmail = response.Payment.Transferee.Email;

				IsMethodPhone = (response.Payment.Method == PaymentMethod.SMS);

				paymentId = response.Payment.PaymentId;

				AccountNumber = "Bank***" + Preferences.Get("TrustedDeviceLastSeven", string.Empty);
				// Builds display text such as "$25" from the raw amount; the retry validation
				// strips the "$" again before parsing.
				AmountToSend = "$" + response.Payment.Money.Amount.Amount;
				// "MMMM d" gives the full month name and day with no year, so NewModelFromFrom
				// falls through to DateTime.Parse for this value.
				SendOnDate = response.Payment.ScheduleDate.Value.ToString("MMMM d");
				DeliverByDate = response.Payment.ScheduledDeliveryDate.Value.ToString("MMMM d, yyyy");
				NoteToRecipient = response.Payment.Notes;
				// A refund date overrides the status text, so a refunded payment reads as canceled
				// whatever its Status is.
				SendStatus = response.Payment.RefundedOn.HasValue ? StringResources.SendMoneyMessageCanceled : response.Payment.Status.ToDescription();
				SendStatusDesc = (response.Payment.Status == PaymentStatus.Pending && response.Payment.RefundedOn == null) ? StringResources.SendMoneyAlertPendingPaymentMessage : string.Empty;
				CancelledOnDate = response.Payment.RefundedOn.HasValue ? "Canceled " + response.Payment.RefundedOn.Value.ToString("MMMM d, yyyy") : string.Empty;

				IsPhoneVisible = IsMethodPhone;
				IsEmailVisible = !IsMethodPhone;
				IsCancelledOnVisible = response.Payment.RefundedOn.HasValue;

				// Edit and cancel are enabled only for a pending payment with no refund date; for
				// any other case both outline styles switch to grey or the high-contrast colour.
				var bEnabled = (response.Payment.Status == PaymentStatus.Pending) && !response.Payment.RefundedOn.HasValue;
				ButtonsEnabled = bEnabled;
				EditButtonStyle.Setters[1].Value = bEnabled ? (Color)App.Current.Resources["AccentColor"] : Color.Gray;
				var lightGray = ((Color)Application.Current.Resources["HighContrastColor"]);
				EditButtonStyle.Setters[2].Value = bEnabled ? (Color)App.Current.Resources["AccentColor"] : lightGray;
					
				EditButtonStyle.Setters[0].Value = bEnabled ? Color.FromHex("F7F7F8") : lightGray;
				CancelButtonStyle.Setters[1].Value = bEnabled ? (Color)App.Current.Resources["AccentColor"] : Color.Gray;
				CancelButtonStyle.Setters[2].Value = bEnabled ? (Color)App.Current.Resources["AccentColor"] : lightGray;
				CancelButtonStyle.Setters[0].Value = bEnabled ? Color.FromHex("F7F7F8") : lightGray;

				// Don't need a switch loop just yet... only 2 possible values
				P2POverviewFooterText = StringResources.SendMoneyFooterInstructions;
				if (response.Payment.Method == PaymentMethod.Email)
				{
					P2POverviewFooterText = StringResources.SendMoneyFooterInstructionsEmail;
				}

				IsRetryVisible = false;
			}
			else
			{
				// No payment in the response means the details are not filled in and only the
				// retry view shows.
				IsRetryVisible = true;
			}
		}

		/// <summary>
		/// Chooses a popup text from the payment status: Accepted, Processing and Pending each have
		/// one. Any other status, a missing response or a missing payment leaves message null, so
		/// no popup opens; the ?. chain keeps a missing response from throwing.
		/// </summary>
		public async override void OnNavigatedTo(INavigationParameters parameters)
		{
			base.OnNavigatedTo(parameters);

			P2PPaymentResponse p2PResponse = (P2PPaymentResponse)parameters[Constants.Navigation.Response];
			Message message = null;

			if (p2PResponse?.Payment?.Status == PaymentStatus.Accepted)
            {
				message = new Message
				{
					Text = StringResources.SendMoneyAlertPaymentAddedMessage
				};
			}
			else if (p2PResponse?.Payment?.Status == PaymentStatus.Processing)
			{
				message = new Message
				{
					Text = StringResources.SendMoneyAlertProcessingPendingPaymentMessage
				};
			}
			else if (p2PResponse?.Payment?.Status == PaymentStatus.Pending)
            {
				message = new Message
				{
					Text = "**Sending the payment was successful. However, due to a pending transaction on the beneficiary's recipient account, the payment is in pending status that will automatically be completed within 24 hours."
				};
			}

			if (message != null)
			{
				await ShowModalAsync("ErrorStatusPopup", new NavigationParameters
					{
						{ MessageAlert.InitialMessageParam, message },
					});
			}
		}

		/// <summary>
		/// Drops this payment's entry from the cached history store and clears the in-memory
		/// history list. Close calls this before navigating back.
		/// </summary>
		public override void Destroy()
		{
			if (paymentId != null)
			{
				DataCache.Current.p2pPaymentHistoriesDataStore.TryToRemoveItem(paymentId, "Get Payment History");
				DataCache.Current.p2pPaymentHistories = null;
			}
		}
		#endregion

		/// <summary>
		/// Sends nothing unless validation passes. On success it navigates to the sent page,
		/// passing the service response on; on failure it shows a generic alert on the main thread.
		/// </summary>
		async private Task SendMoneyRetryCommandSelected()
		{
			if (SendMoneyValid())
			{
				SendMoneyResponse response = await client.SendMoney(NewModelFromFrom());

				if (response.Success)
				{
					var parameters = new NavigationParameters
						{
							{ Constants.Navigation.Response, response }
						};

					_ = await NavigationService.NavigateAsync($"SendMoneyPaymentSent", parameters);
				}
				else
				{
					Page page = NavigationService.GetPage();

					// Show generic error
					await Xamarin.Essentials.MainThread.InvokeOnMainThreadAsync(async () =>
						await page.DisplayAlert("Payment failed", "Try again later", "Ok"));
				}

			}
		}

		/// <summary>
		/// Copies the bound fields into a send request. Only the field matching IsMethodPhone is
		/// set, so a phone request carries no email and an email request carries no phone.
		/// </summary>
		private SendMoneySendRequest NewModelFromFrom()
		{
			SendMoneySendRequest request = new SendMoneySendRequest();

			request.SYMEREXResponse = new SYMEREXResponse();
			request.SYMEREXResponse.Success = true;

			request.IsMethodPhone = IsMethodPhone;
			request.ScheduledPaymentData = scheduledPaymentData;

			request.IsHidingCancelButton = false;
			request.ContactName = ContactName;
			if(request.IsMethodPhone)
			{
				request.ContactPhone = ContactPhone;
				request.Email = null;
			}
            else
			{
				request.ContactPhone = null;
				request.Email = ContactEmail;
			}

			// A fixed placeholder account with the default bank nickname is sent rather than the
			// masked AccountNumber shown on screen.
			P2PBankAccount AccountData = new P2PBankAccount();
			AccountData.Id = "-2";
			AccountData.Nickname = StringResources.SendMoneyDefaultBankName;
			AccountData.AccountNumber = "-2";
			request.AccountData = AccountData;

			// A blank amount is sent as "0"; any "$" prefix is passed through unchanged.
			request.AmountToSend = (String.IsNullOrWhiteSpace(AmountToSend) ? "0" : AmountToSend);
			// Accepts three shapes: "MM / dd / yyyy" with spaced slashes, "MM/dd/yyyy", or any
			// text DateTime.Parse understands. The " / " test must come first, because that text
			// also contains "/".
			request.DeliverByDate = DeliverByDate.Contains(" / ") ? DateTime.ParseExact(DeliverByDate, "MM / dd / yyyy", null) : DeliverByDate.Contains("/") ? DateTime.ParseExact(DeliverByDate, "MM/dd/yyyy", null) : DateTime.Parse(DeliverByDate);
			request.SendOnDate = SendOnDate.Contains(" / ") ? DateTime.ParseExact(SendOnDate, "MM / dd / yyyy", null) : SendOnDate.Contains("/") ? DateTime.ParseExact(SendOnDate, "MM/dd/yyyy", null) : DateTime.Parse(SendOnDate);
			request.Message = NoteToRecipient;

			request.NeedsCVV = false;
			request.CVVData = null;

			// Only a phone string that parses to a positive number is passed on; "no phone" or an
			// empty value parses to 0 and gives null.
			long.TryParse(ContactPhone, out long phone);
			// An email that fails this pattern is passed as null, so the recipient choice in
			// MakeRecipient then rests on the phone alone.
			request.RecipientData = MakeRecipient(ContactName, phone > 0 ? ContactPhone : null, Regex.IsMatch(ContactEmail, @"^[a-zA-Z][\w\+-.]+@[\w-]+\.[a-z]{2,4}(\.[a-z]{2})?$", RegexOptions.IgnoreCase) ? ContactEmail : null);

			return request;
		}

		/// <summary>
		/// Prefers a phone recipient whenever a phone is given. The first token of the name, split
		/// on space or comma, is passed as the third argument; for example "Ann Lee" gives "Ann".
		/// </summary>
		private IRecipient MakeRecipient(string ContactName, string ContactPhone, string Email)
		{
			IRecipient recipient;
			if(ContactPhone != null)
				recipient = new P2PPhoneRecipient(" ", " ", ContactName.Split(new Char [] {' ', ','})[0], string.Empty, ContactName, ContactPhone);
			else
				recipient = new P2PEmailRecipient(" ", " ", ContactName.Split(new Char[] { ' ', ',' })[0], string.Empty, ContactName, Email);
			return recipient;
		}

		/// <summary>
		/// Hides the retry view and clears the bound values and flags before the page closes. The
		/// cancel date and the footer text are left as they are.
		/// </summary>
		private void ResetScreen()
		{
			IsRetryVisible = false;

			IsModified = false;
			ContactName = null;
			ContactPhone = null;
			ContactEmail = null;
			IsMethodPhone = false;
			AccountNumber = null;
			AmountToSend = null;
			SendOnDate = null;
			DeliverByDate = null;
			NoteToRecipient = null;
			SendStatus = null;
			SendStatusDesc = null;

			IsPhoneVisible = false;
			IsEmailVisible = false;
			ButtonsEnabled = false;
		}

		#region SendMoney validation
		/// <summary>
		/// Clears ErrorMessage first, so messages from an earlier attempt or from the cancel prompt
		/// do not pile up.
		/// </summary>
		private bool SendMoneyValid()
		{
			ErrorMessage = null;
			return SendMoneyPageValid();
		}

		/// <summary>
		/// Collects every failing check into ErrorMessage, joined with "|". The amount must parse
		/// after stripping "$" and lie in [0.01, 2501): "$0" fails and "$25" passes. Only the first
		/// contact problem is reported, because those checks form an else-if chain. Any exception
		/// adds "Unexpected Error". The page is valid only when no message was collected.
		/// </summary>
		private bool SendMoneyPageValid()
		{
			try
			{
				if (string.IsNullOrWhiteSpace(AmountToSend))
					ErrorMessage = (ErrorMessage == null) ? "Amount to send is required" : ErrorMessage + "|Amount to send is required";
				else if (!(double.TryParse(AmountToSend.Replace("$", ""), out _) && ((double.Parse(AmountToSend.Replace("$", "")) >= 0.01 && double.Parse(AmountToSend.Replace("$", "")) < 2501))))
					ErrorMessage = (ErrorMessage == null) ? "Send a valid amount. Minimum is $0.01 and maximum is $2500.00" : ErrorMessage + "|Send a valid amount. Minimum is $0.01 and maximum is $2500.00";
				if (string.IsNullOrWhiteSpace(SendOnDate))
					ErrorMessage = (ErrorMessage == null) ? "Send date is required" : ErrorMessage + "|Send date is required";
				if (string.IsNullOrWhiteSpace(DeliverByDate))
					ErrorMessage = (ErrorMessage == null) ? "Deliver date is required" : ErrorMessage + "|Deliver date is required";
				if (string.IsNullOrWhiteSpace(ContactPhone) && string.IsNullOrWhiteSpace(ContactEmail))
					ErrorMessage = (ErrorMessage == null) ? "Contact phone number or email address is required" : ErrorMessage + "|Contact phone number or email address is required";
				else if(!string.IsNullOrWhiteSpace(ContactPhone) && ContactPhone.Length != 10)
					ErrorMessage = (ErrorMessage == null) ? "Contact phone number must be 10 digits" : ErrorMessage + "|Contact phone number must be 10 digits";
				else if(!string.IsNullOrWhiteSpace(ContactEmail) && !Email.IsValidEmail(ContactEmail))
					ErrorMessage = (ErrorMessage == null) ? "Contact email format is incorrect <EMAIL>" : ErrorMessage + "|Contact email format is incorrect <EMAIL>";
			}
			catch
			{
				ErrorMessage = (ErrorMessage == null) ? "Unexpected Error" : ErrorMessage + "|Unexpected Error";
			}

			return (String.IsNullOrWhiteSpace(ErrorMessage));
		}
		#endregion

		#region Commands
		/// <summary>
		/// Resets and evicts before going back. The extra "Refresh" parameter is sent only after a
		/// confirmed cancel. Both GoBackAsync calls are started without being awaited.
		/// </summary>
		async Task CloseCommandSelected()
		{
			ResetScreen();
			Destroy();
			if(bPassRefeshToCallerOnClose)
				_ = NavigationService.GoBackAsync((new NavigationParameters { { "Refresh", "true" }, { ViewModelBase.NavigationParameters.ModalPopupIndex, "0" } }));
			else  
				_ = NavigationService.GoBackAsync((new NavigationParameters { { ViewModelBase.NavigationParameters.ModalPopupIndex, "0" }}));
		}
		/// <summary>
		/// Appends the confirmation prompt to any existing ErrorMessage using the "|" separator,
		/// opens a two-button popup, and waits for its result keyed by
		/// "PopupP2PConfirmCancelPayment". Only the result "1" goes on to cancel.
		/// </summary>
		async Task CancelCommandSelected()
		{
			if (ErrorMessage == null)
				ErrorMessage = "This action cannot be undone. Keep payment?";
			else
				ErrorMessage += "|You won't be able to undo this action. Keep Payment?";

			await NavigationService.NavigateAsync(Constants.Navigation.ErrorStatusPopup, (new NavigationParameters 
			{ 
				{ Constants.Error.ErrorMessage, ErrorMessage },
				{ Constants.Error.TwoButtonLeftButtonText, "Cancel" },
				{ Constants.Error.TwoButtonRightButtonText, "Yes, Cancel Payment" },
				{ Constants.Error.TwoButtonSelected, "PopupP2PConfirmCancelPayment" }
			}));

			var value = await WaitForClosePopup("PopupP2PConfirmCancelPayment");

			if (value == "1")
            {
				bPassRefeshToCallerOnClose = true;
				// Cancel buttons are disabled while the request runs and re-enabled afterward,
				// whatever the outcome.
				CancelButtonsEnabled = false;
				var r = await client.CancelP2PSchedule(new CancelSendMoneyRequest
				{
					PaymentId = paymentId,
					SendMethod = IsMethodPhone ? SendMethod.Sms : SendMethod.Email
				});

				CancelButtonsEnabled = true;

				// A failed cancel shows the service's message, or the default failure text when
				// that is empty, and keeps the user on this page.
				if (r.State != ActionState.Success)
                {
					await MainThread.InvokeOnMainThreadAsync(async () =>
						await NavigationService.GetPage().DisplayAlert("", r.Message.IsNullOrEmpty() ? StringResources.SendMoneyCancelFailedMessage : r.Message, StringResources.DefaultContinue)
					);
				}
				else
                {
					// refresh payment history
					await DataCache.Current.RefreshPaymentHistoryAsync();

					var parameters = new NavigationParameters { { "CancelSuccessful", "1" } };
					await NavigationService.GoBackAsync(parameters);
				}
			}
		}
		/// <summary>
		/// Passes the displayed values on as they are, including "$" amounts and "MMMM d" dates,
		/// along with paymentId. The "../" prefix makes Prism remove this page before it opens the
		/// amount page.
		/// </summary>
		async Task EditCommandSelected()
		{
			var parameters = new NavigationParameters { { "EditOrDetail", "Edit" } };
			parameters.Add("IsMethodPhone", IsMethodPhone);
			parameters.Add("ContactName", ContactName);
			parameters.Add("ContactPhone", ContactPhone);
			parameters.Add("ContactEmail", ContactEmail);
			parameters.Add("AccountNumber", AccountNumber);
			parameters.Add("AmountToSend", AmountToSend);
			parameters.Add("NoteToRecipient", NoteToRecipient);
			parameters.Add("SendOnDate", SendOnDate);
			parameters.Add("DeliverByDate", DeliverByDate);
			parameters.Add("PaymentId", paymentId);
			await NavigationService.NavigateAsync($"../{Constants.SendMoney.RoutePaymentAmount}", parameters);
		}

		#endregion
	}
}
