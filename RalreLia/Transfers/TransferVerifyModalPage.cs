/*
 * Shows a modal summary of a transfer setup request: the source and target accounts, or the bundle
 * payment accounts when BundlePayDue is set, plus the amount, schedule and pricing, with close,
 * add-another and done buttons. Construction builds the whole layout and subscribes
 * SendCompleteMessage to the shared OnClearSecurityReset event. That handler, the Done button and
 * OnDisappearing each remove the subscription. Construction also requests transfer setup options
 * and alerts when none come back. Setup failures arrive through OnApiGeneralError, and a password
 * dialog handler decrypts a stored key, runs the transfer and restarts sign-on.
 */
using System;
using System.Linq;
using Bank.Online.Transfer;
using RalreLia.Controls;
using RalreLia.Helpers;
using RalreLia.Services;
using Xamarin.Forms;

namespace RalreLia.Transfers
{
public class TransferVerifyModalPage : ContentPage, IApiGeneralError<TransferSetupResponse>
{
	StackLayout ButtonView;
	StackLayout Toolbar;
	Page parentPage;

	public Page parent { set { parentPage = value; } }

	public TransferVerifyModalPage(TransferSetupRequest transfer)
	{
		Init(transfer);
	}

	void Init(TransferSetupRequest transfer)
	{
		// The subscription is on a shared instance that outlives this page, so it must be removed
		// (SendCompleteMessage and OnDisappearing do this) or the page stays referenced and
		// ClearSetup can run after the page is gone.
		SytadorApi.Shared.OnClearSecurityReset += SendCompleteMessage;

		Thickness verticalSpace = new Thickness(0,20,0,20);

		Toolbar = new StackLayout
		{
			Padding = 10,
			Margin = verticalSpace,
		};

		var defaultIcon = new Image
		{
			Source = (FileImageSource)ImageSource.FromFile("ic_close"),
			HorizontalOptions = LayoutOptions.StartAndExpand,
		};

		var toolbarTap = new TapGestureRecognizer();

		// A tap shrinks the close icon to half size and back, 50 ms each way, and only then pops
		// the modal, so the pulse is visible before the page leaves.
		toolbarTap.Tapped += async (sender,arg)=>
		{
			defaultIcon.AbortAnimation("Toolbar");
			await defaultIcon.ScaleTo(.5,50);
			await defaultIcon.ScaleTo(1, 50);

			await Navigation.PopModalAsync();
		};

		defaultIcon.GestureRecognizers.Add(toolbarTap);

		Toolbar.Children.Add(defaultIcon);

		Image o = new Image
		{
			Source = "img_check_green",
			HorizontalOptions = LayoutOptions.CenterAndExpand,
			Margin = new Thickness(0, 50),
		};

		Label title = new Label
		{
			Text = "Transfer Details",
			TextColor = (Color)Application.Current.Resources["PrimaryText"],
			FontSize = 18,
			HorizontalTextAlignment = TextAlignment.Center,
			Margin = verticalSpace,
			FontAttributes = FontAttributes.Bold,
		};

		Label senderLabel = new Label
		{
			Text = "From Account",
			TextColor = (Color)Application.Current.Resources["SecondaryText"],
			FontSize = 14,
			FontAttributes = FontAttributes.Bold,
		};

		Label senderText = new Label
		{
			Text = transfer.SourceAccount.SelectionLabel,
			TextColor = (Color)Application.Current.Resources["SecondaryText"],
			FontSize = 14,
		};

		Label typeSuffix = new Label
		{
			Text = $"  {transfer.SourceAccount.AccountNum}",
			TextColor = (Color)Application.Current.Resources["TertiaryText"],
			FontSize = 14,
		};

		Label reciverLabel = new Label
		{
			Text = "To Account",
			TextColor = (Color)Application.Current.Resources["SecondaryText"],
			FontSize = 14,
			FontAttributes = FontAttributes.Bold,
		};

		Label targetText = new Label
		{
			Text = transfer.TargetAccount.SelectionLabel,
			TextColor = (Color)Application.Current.Resources["SecondaryText"],
			FontSize = 14,
		};

		Label typeSuffix2 = new Label
		{
			Text = $"  {transfer.TargetAccount.AccountNum}",
			TextColor = (Color)Application.Current.Resources["TertiaryText"],
			FontSize = 14,
		};

		Grid q;
		Grid w;

		// Grid child tuples are (view, left column, top row). With a bundle payment, row 1 shows
		// only the funding account label and drops the account-number suffix; otherwise it shows
		// the source label with its number in column 1.
		if(transfer.BundlePayDue != null)
		{
			Label paySenderLabel = new Label
			{
				Text = "Pay To Account",
				TextColor = (Color)Application.Current.Resources["SecondaryText"],
				FontSize = 14,
				FontAttributes = FontAttributes.Bold,
			};

			Label paySenderText = new Label
			{
				Text = transfer.BundlePayDue.FundingAccountLabel,
				TextColor = (Color)Application.Current.Resources["SecondaryText"],
				FontSize = 14,
			};

			q = new Grid
			{
				Margin = new Thickness(0, 5),
				Children = 
				{
					{ paySenderLabel, 0, 0 },
					{ paySenderText, 0, 1 },
				}
			};
		}
		else
			q = new Grid
			{
				Margin = new Thickness(0, 5),
				Children =
				{
					{ senderLabel, 0, 0 },
					{ senderText, 0, 1 },
					{ typeSuffix, 1, 1 }
				}
			};

		// This makes the same bundle-or-plain choice for the second summary row: the bundle loan
		// account with its number, or the target account with its number.
		if(transfer.BundlePayDue != null)
		{
			Label payReceiverLabel = new Label
			{
				Text = "Payment Account",
				TextColor = (Color)Application.Current.Resources["SecondaryText"],
				FontSize = 14,
				FontAttributes = FontAttributes.Bold,
			};

			Label payReceiverText = new Label
			{
				Text = transfer.BundlePayDue.BundleLoanAccountLabel,
				TextColor = (Color)Application.Current.Resources["SecondaryText"],
				FontSize = 14,
			};

			Label payTypeSuffix2 = new Label
			{
				Text = $"  {transfer.BundlePayDue.BundleLoanAcctNum}",
				TextColor = (Color)Application.Current.Resources["TertiaryText"],
				FontSize = 14,
			};

			w = new Grid
			{
				Margin = new Thickness(0, 5),
				Children =
				{
					{ payReceiverLabel, 0, 0 },
					{ payReceiverText, 0, 1 },
					{ payTypeSuffix2, 1, 1 }
				}
			};
		}
		else
			w = new Grid
			{
				Margin = new Thickness(0, 5),
				Children =
				{
					{ reciverLabel, 0, 0 },
					{ targetText, 0, 1 },
					{ typeSuffix2, 1, 1 }
				}
			};

		Label amountLabel = new Label
		{
			Text = "Amount",
			TextColor = (Color)Application.Current.Resources["SecondaryText"],
			FontSize = 14,
			FontAttributes = FontAttributes.Bold,
		};

		// The "C" format uses the current culture's currency, so 25.5 appears as $25.50 under
		// en-US.
		Label amount = new Label
		{
			Text = transfer.Amount.ToString("C"),
			TextColor = (Color)Application.Current.Resources["SecondaryText"],
			FontSize = 14,
		};

		Grid amountGrid = new Grid
		{
			Margin = new Thickness(0, 5),
			Children =
			{	{ amountLabel, 0, 0 },	{ amount, 0, 1 }	}
		};

		Label intervalLabel = new Label
		{
			Text = "Transfer Date",
			TextColor = (Color)Application.Current.Resources["SecondaryText"],
			FontSize = 14,
			FontAttributes = FontAttributes.Bold,
		};

		Label date;

		// A one-time transfer (ONES) shows its short date. Any other interval shows the enum name
		// as written, followed by OccurDay passed through ToCardinalNumber.
		if(transfer.Interval == TransferInterval.ONES)
			date = new Label
			{
				Text = transfer.TargetDate.ToShortDateString().ToString(),
				TextColor = (Color)Application.Current.Resources["SecondaryText"],
				FontSize = 14,
			};
		else
			date = new Label
			{
				Text = $"Every {transfer.Interval.ToString()} on The {transfer.OccurDay.ToCardinalNumber()}",
				TextColor = (Color)Application.Current.Resources["SecondaryText"],
				FontSize = 14,
			};

		Grid dateGrid = new Grid
		{
			Margin = new Thickness(0, 5),
			Children =
			{	{ intervalLabel, 0, 0 },	{ date, 0, 1 }	}
		};

		Label transferLabel = new Label
		{
			Text = "Transfer Type",
			TextColor = (Color)Application.Current.Resources["SecondaryText"],
			FontSize = 14,
			FontAttributes = FontAttributes.Bold,
		};

		// The dollar sign is literal text, and Price uses its default ToString rather than the
		// currency format applied to the amount.
		Label transferRate = new Label
		{
			Text = $"${transfer.WEBTransfersPricingStrucID.Price} {transfer.WEBTransfersPricingStrucID.ExpressRate}",
			TextColor = (Color)Application.Current.Resources["SecondaryText"],
			FontSize = 14,
		};

		Grid transferGrid = new Grid
		{
			Margin = new Thickness(0, 5),
			Children =
			{	{ transferLabel, 0, 0 },	{ transferRate, 0, 1 }	}
		};

		ButtonView = new StackLayout
		{
			Children =
			{
				new BorderlessButton
				{
					// This button only closes the modal and leaves the pending setup in place for
					// another transfer. Done differs by clearing the setup through
					// SendCompleteMessage first, which also drops the event subscription.
					Text = "ADD ANOTHER TRANSFER",
					ButtonColor = (Color)Application.Current.Resources["Unselected"],
					TextColor = (Color)Application.Current.Resources["Selected"],
					Command = new Command(() =>
					{
						Navigation.PopModalAsync();
					}),
				},

				new BorderlessButton
				{
					Text = "DONE",
					ButtonColor = (Color)Application.Current.Resources["Unselected"],
					TextColor = (Color)Application.Current.Resources["Selected"],
					Command = new Command(() =>
					{
						SendCompleteMessage();

						Navigation.PopModalAsync();
					}),
				}
			}
		};

		var layout = new StackLayout
		{
			Children =
			{
				Toolbar,
				o,
				title,
				q,
				w,
				amountGrid,
				dateGrid,
				transferGrid,
				ButtonView,
			}
		};

		var scroll = new ScrollView
		{
			Content = layout,
		};

		this.Content = scroll;

		// The options request is made after the content is assigned, so the page renders while
		// GetOptions waits for the result.
		new Helpers.OnlineServices<TransferSetupOptions>().Get(GetOptions);
	}

	void Done_Clicked(object sender, EventArgs e)
	{
	}

	async void Another_Clicked(object sender, EventArgs e)
	{
	}

	async void Submit_Clicked(object sender, EventArgs e)
	{
		try
		{
			SytadorApi.TransferSetup();

			this.ReportError("Final Confirm Button", $"{SytadorApi.onlineService.StatusCode} : {SytadorApi.onlineService.Type}", "");
		}
		catch
		{ }
	}

	/// <summary>
	/// A null response or a null Plans list shows a blue request-service error alert, with
	/// UpdateConfirmation passed as its callback.
	/// </summary>
	internal void GetOptions(Api<TransferSetupOptions> message, TransferSetupOptions response)
	{
		if(response == null || response.Plans == null)
			this.BlueAlert(new RequestServiceError(), UpdateConfirmation);
	}

	public void OnApiGeneralError(Api<TransferSetupResponse> message, TransferSetupResponse response)
	{
		// The page pops only when the topmost modal has this page's type, so an error that arrives
		// after this page has closed does not pop some other modal.
		if(Navigation.ModalStack.Last().GetType() == this.GetType())
			Navigation.PopModalAsync();
		
		// Only Weekend gets a custom message, built from the response's NextAvailableDate.
		// Daily-limit, holiday and every other code fall through to the default alert of error
		// type and status code. Each alert goes through BeginInvokeOnMainThread so it is shown on
		// the UI thread whichever thread called this method.
		switch(message.StatusCode)
		{
		case ApiErrorCode.Weekend		:	Device.BeginInvokeOnMainThread(() => this.GreyAlert("Weekend",$"The funding window will reopen a 10:00 p.m. EST on {response.NextAvailableDate}"));	break;
		case ApiErrorCode.TransferDailyLimitReached	:
		case ApiErrorCode.MobileHoliday :
		default							:	Device.BeginInvokeOnMainThread(() => this.GreyAlert(message.Type.ToString(), message.StatusCode.ToString()));	break;
		}
	}

	internal void UpdateConfirmation(Api<TransferSetupResponse> message, TransferSetupResponse response)
	{
	}

	/// <summary>
	/// The setup is cleared and the cancel is raised before the pop, so the transfers page is reset
	/// by the time this modal leaves.
	/// </summary>
	void Toolbar_Clicked(object sender, EventArgs e)
	{
		SytadorApp.TransfersPage.ClearSetup();

		this.RaiseGenericCancel(false);
		Navigation.PopModalAsync();
	}

	/// <summary>
	/// The handler unsubscribes itself first, so a later OnClearSecurityReset does not clear the
	/// setup a second time.
	/// </summary>
	void SendCompleteMessage()
	{
		SytadorApi.Shared.OnClearSecurityReset -= SendCompleteMessage;

		SytadorApp.TransfersPage.ClearSetup();
	}

	/// <summary>
	/// Removing a handler that is no longer attached does nothing, so this is harmless after Done
	/// or the event has already unsubscribed.
	/// </summary>
	protected override void OnDisappearing()
	{
		SytadorApi.Shared.OnClearSecurityReset -= SendCompleteMessage;
	}

	/// <summary>
	/// PopOnSend stays false until the transfer has run, keeping the dialog open when any earlier
	/// check fails. Every exception, including the ArgumentExceptions thrown below, ends in the
	/// catch and shows its message in an "Error" alert.
	/// </summary>
	async void PasswordDialog_Sent(object o, SytadorDialogEventArgs ex)
	{
		ex.PopOnSend = false;

		try
		{
			// Input from any dialog other than the shared PrimaryMessage is rejected before any
			// key handling.
			if(ex.PrimaryMessage != SytadorApi.Shared.PrimaryMessage)
				throw new ArgumentException("Invalid Message");

			// When no key attribute is stored yet, the device private key is used instead.
			if(SytadorApi.Shared.PrimaryResponse.DecPrvKyAttb == null)
				SytadorApi.Shared.PrimaryResponse.DecPrvKyAttb = SytadorIdentity.DevicePrivateKey;

			// The "as string" cast yields null for a non-string value, and
			// Convert.FromBase64String throws on null or malformed text. Both cases land in the
			// catch.
			var encPrivateKey = Convert.FromBase64String(SytadorApi.Shared.PrimaryResponse.DecPrvKyAttb as string);

			// Decoded keys shorter than 256 bytes are rejected.
			if(encPrivateKey == null || encPrivateKey.Length < 256)
				throw new ArgumentException("Invalid Private Key");

			var passBytes = System.Text.Encoding.UTF8.GetBytes(ex.Input);

			if(passBytes == null)
				throw new ArgumentException("Invalid Password.");

			// The UTF-8 password bytes are hashed with SHA256, and the hash goes with the encoded
			// key to GbChWdFg. Its result overwrites DecPrvKyAttb, and a null result aborts before
			// the transfer executes.
			var hashedPass = EncryptBackend.Hash(passBytes,"SHA256");

			if(hashedPass == null)
				throw new ArgumentException("Hash Failed.");

			SytadorApi.Shared.PrimaryResponse.DecPrvKyAttb = EncryptBackend.GbChWdFg(encPrivateKey,hashedPass);
		
			if(SytadorApi.Shared.PrimaryResponse.DecPrvKyAttb == null)
				throw new ArgumentException("Decryption Failed.");

			SytadorApi.TransferExecutes();

			// The verification notice is awaited, so the user must dismiss it before UserId is
			// changed and the flow continues.
			if(SytadorIdentity.UserIdKey == SytadorIdentity.UserId)
			{
				await DisplayAlert("Security","Your account key has been verified.","CONTINUE");

				SytadorIdentity.UserId = "";
			}

			// From here on, PopOnSend is already true, so a missing session still reports its
			// error through the catch.
			ex.PopOnSend = true;

			if(SytadorApi.Shared.IdentityResponse.Session == null)
				throw new UnauthorizedAccessException(ApiErrorCode.SytadorRequestError.ToString());

			SytadorApi.Shared.IdentityResponse.Session.AccessStatus = SessionStatus.Authenticated;
			SytadorApi.Shared.IdentityResponse.Session.StatusTitle = "Request Successfully Authorized.";

			// The modal is popped without animation before SignOnProcess starts.
			await Navigation.PopModalAsync(false);

			SytadorApp.SignOnProcess();
		}
		catch(Exception q)
		{
			await DisplayAlert("Error",q.Message,"CONTINUE");
		}
	}
}
}
