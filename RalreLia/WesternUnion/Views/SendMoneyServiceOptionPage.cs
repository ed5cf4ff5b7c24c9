/*
 * Lets the user choose how a money transfer is delivered: account deposit, cash pick-up or a card
 * option. The BindingContext must already be a WUDataModel, since every handler casts it and
 * dereferences the result. Each time the page appears, it asks SendMoneyServicesService to
 * initialize the transfer under a loading spinner, and InitResults builds the UI only when that
 * call succeeds. Tapping an option writes it into the shared model and asks the service to update
 * the selected transaction. Next sends the selection and promo code for verification, and
 * VerifyResults either opens the review page with the same model or returns to the root page.
 */
using System;
using System.Runtime.CompilerServices;
using Bank.Online.WesternUnion;
using Bank.Online.WesternUnion.Enums.v1;
using RalreLia.Components;
using RalreLia.Enums.Global;
using RalreLia.Interfaces;
using RalreLia.Services;
using RalreLia.Views;
using RalreLia.WesternUnion.Models;
using RalreLia.WesternUnion.ViewModels;
using Xamarin.Essentials;
using Xamarin.Forms;
using static RalreLia.Components.CustomContentView;
using static RalreLia.Components.CustomTextboxEntry;
using iOSPage = Xamarin.Forms.PlatformConfiguration.iOSSpecific.Page;




namespace RalreLia.WesternUnion.Views
{
    public class SendMoneyServiceOptionPage : ContentPage, IApiGeneralError<SendMoneyTransferResponse>, ILoadingSpinner
    {

        RoundedRadioOptionView ach;
        RoundedRadioOptionView cashPickUp;
        CardView cardView;
        Button nextButton;
        CustomTextboxEntry promoCode;
        NavBar navBar;



		[MethodImpl(MethodImplOptions.NoInlining)]
		public SendMoneyServiceOptionPage()
		{
			
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		void Init()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void OnAppearing()
		{
			base.OnAppearing();

			// Runs on every appearance, so coming back from the review page starts a fresh
			// initialization, and on success the whole page is rebuilt and replaces the content
			// and fields.
			LoadingSpinner.GetInstance().StartLoading(SendMoneyServicesService.GetInstance().InitializeSendMoney(InitResults, this));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		void BuildPage()
		{
			// The bottom padding uses the iOS safe-area inset so the button row stays clear of the
			// screen's bottom inset.
			Padding = new Thickness(0, 0, 0, iOSPage.GetSafeAreaInsets(this).Bottom);
			BackgroundColor = Color.FromHex("#F5FAFA");

			Title = "Send Money";
			// The back action pops only this page from the navigation stack.
			navBar = FormsFactory.BuildNavigationBar(
				new(() => { Navigation.PopAsync(); }, image: FormsFactory.BackArrowImage)
			);
			navBar.Title = "Send Money";
			navBar.BottomBorder.IsVisible = false;


			// Holds the three delivery options, which are added further down after their handlers
			// and bindings are set.
			StackLayout serviceSelectionContainer = new StackLayout() { Spacing = 8 };
			// This scroll view fills the star row of the grid. It shows the recipient name, the
			// prompt, the options, the transfer amount and the promo entry.
			ScrollView sv = new ScrollView()
			{
				Content = new StackLayout()
				{
					Padding = new Thickness(16, 16),
					Spacing = 16,
					Children =
					{
						new CustomLabel(LabelType.SubHeadline).SetBinding(CustomLabel.LabelTextProperty, nameof(WUDataModel.SelectedRecipient) + "." + nameof(Recipient.Name)),
						new CustomLabel(LabelType.Body, "Are you sure you want to send the money to the recipient above and how?"),
						serviceSelectionContainer,

						new StackLayout()
						{
							Orientation = StackOrientation.Horizontal,
							Children =
							{
								new CustomLabel(LabelType.TagHeadline){Text="Transfer Amount:", HorizontalOptions = LayoutOptions.StartAndExpand},
								((CustomLabel)new CustomLabel(LabelType.Headline){HorizontalOptions = LayoutOptions.End}).SetBinding(CustomLabel.LabelTextProperty, nameof(WUDataModel.SelectedSendMoney) + "." +  nameof(WUDataModel.SelectedSendMoney.TransferAmount), 0, (val) => {
											// The bound TransferAmount is cast to decimal and
											// formatted as currency for the current culture, for
											// example 150m becomes "$150.00" under en-US.
											return ((decimal)val).ToString("c");
									})

							}
						},
						new StackLayout()
						{
							Children = {
								new CustomLabel(LabelType.TagHeadline){ Text="Do you have a promo code?"},
								(promoCode = new CustomTextboxEntry() { Header="Optional", IsOptional=true}),
								new StackLayout(){Spacing=0,Children={
									new CancelledWarningCell("Promo codes cannot be used with Cash Pickup at this time.", HorizontalOptions:LayoutOptions.FillAndExpand),
									new LinkCell("Learn More", ()=>
									{
										// The popup's tap command closes the popup itself. The
										// show task is discarded, so the link handler returns at
										// once.
										RalreLia.Components.Popups.PromoCodeLearnMoreSS popupPage = new();
										popupPage.TapCommand = new(()=>
										{
											popupPage.ClosePopup();
										});
										RalreLia.Components.Popups.SSPopUp popup = new RalreLia.Components.Popups.SSPopUp(popupPage, "Find Promo Code");
										_ = popup.ShowPopUp();
									})
								}}
							}
						},

						(nextButton = new Button()
						{
							Text = "Next",
							Style = (Style)Application.Current.Resources["RedElementButton"],
							BindingContext = null,
						}).SetBinding(Button.IsEnabledProperty, "IsEnabled", 0, (val) =>
						{
							// The background colour is picked by position from the button style's
							// setters, depending on the new enabled state. The value is returned
							// unchanged so IsEnabled still receives it.
							if (val is bool returnValue)
							{
								nextButton.BackgroundColor = (returnValue) ? nextButton.Style.Setters[11].Value is not Application ? (Color)nextButton.Style.Setters[0].Value : ((Color)Application.Current.Resources["Primary"]) : (Color)nextButton.Style.Setters[9].Value;
							}
							return val;
						})
					}
				}
			};

			// The handler is attached to the button instance created in this build, so each
			// rebuild wires up its own new button.
			nextButton.Clicked += NextButton_BlockingClicked;

			ach = new RoundedRadioOptionView()
			{
				Title = "Account Deposit",
				Description = "Reach more recipients worldwide with convenient\nservices.",
				Details = "3% of transfer amount",
				Icon = FormsFactory.BullsEye,
				OnPress = () =>
				{
					// Next is enabled right away. The loop below clears CurrentButton.IsActive on
					// every RoundedRadioOptionView in the container, and the CardView is skipped
					// because it is a different type.
					nextButton.IsEnabled = true;
					(BindingContext as WUDataModel).SelectedSendMoney.SelectedOption = SendMoneyOption.ach;

					foreach (var item in serviceSelectionContainer.Children)
					{
						if (item is RoundedRadioOptionView o)
						{
							o.CurrentButton.IsActive = false;
						}
					}

					(BindingContext as WUDataModel).SendMoneyOption = SendMoneyOption.ach;
					// The option is recorded in both SelectedSendMoney.SelectedOption and the
					// model's SendMoneyOption before the service is asked to recompute the
					// transaction.
					UpdateSendMoney();
					SFAnimationHelper.TouchDown(ach.Background);
				}
			};
			ach.SetBinding(RoundedRadioOptionView.IsActiveProperty, nameof(WUDataModel.SelectedSendMoney) + "." + nameof(WUDataModel.SelectedSendMoney.IsAchActive));
			ach.SetBinding(RoundedRadioOptionView.IsVisibleProperty, nameof(WUDataModel.SelectedSendMoney) + "." + nameof(WUDataModel.SelectedSendMoney.IsAchAvailable));
			// The literal Details text shows only until this binding supplies FeesAch, which is
			// then formatted as currency like the transfer amount.
			ach.SetBinding(RoundedRadioOptionView.DetailsProperty, nameof(WUDataModel.SelectedSendMoney) + "." + nameof(WUDataModel.SelectedSendMoney.FeesAch), 0, (val) => { return ((decimal)val).ToString("c"); });

			serviceSelectionContainer.Children.Add(ach);

			cashPickUp = new RoundedRadioOptionView()
			{
				Title = "Cash Pick-Up",
				Description = "Send more money less expensively with fewer fees.",
				Details = "2.5% of transfer amount",
				Icon = FormsFactory.CashRegister,
				OnPress = () =>
				{
					// Works the same way as the account deposit handler, but records cashpickup.
					nextButton.IsEnabled = true;
					(BindingContext as WUDataModel).SelectedSendMoney.SelectedOption = SendMoneyOption.cashpickup;

					foreach (var item in serviceSelectionContainer.Children)
					{
						if (item is RoundedRadioOptionView o)
						{
							o.CurrentButton.IsActive = false;
						}
					}

					(BindingContext as WUDataModel).SendMoneyOption = SendMoneyOption.cashpickup;
					UpdateSendMoney();
					SFAnimationHelper.TouchDown(cashPickUp.Background);
				}
			};
			cashPickUp.SetBinding(RoundedRadioOptionView.IsActiveProperty, nameof(WUDataModel.SelectedSendMoney) + "." + nameof(WUDataModel.SelectedSendMoney.IsCashpickupActive));
			cashPickUp.SetBinding(RoundedRadioOptionView.IsVisibleProperty, nameof(WUDataModel.SelectedSendMoney) + "." + nameof(WUDataModel.SelectedSendMoney.IsCashpickupAvailable));
			// This binding replaces the static Details text with FeesCashpickup formatted as
			// currency.
			cashPickUp.SetBinding(RoundedRadioOptionView.DetailsProperty, nameof(WUDataModel.SelectedSendMoney) + "." + nameof(WUDataModel.SelectedSendMoney.FeesCashpickup), 0, (val) => { return ((decimal)val).ToString("c"); });

			serviceSelectionContainer.Children.Add(cashPickUp);

			cardView = new CardView()
			{
				Title = "Card Deposit",
				Description = "This service is not yet available. Please use one of\nthe two options above to securely send your money.",
				Icon = FormsFactory.CreditCard,
				OnPress = () =>
				{
					// Choosing the card option disables Next and tints the card background. The
					// cardtodebit choice is still stored and sent to the service.
					nextButton.IsEnabled = false;
					(BindingContext as WUDataModel).SelectedSendMoney.SelectedOption = SendMoneyOption.cardtodebit;

					foreach (var item in serviceSelectionContainer.Children)
					{
						if (item is RoundedRadioOptionView o)
						{
							o.CurrentButton.IsActive = false;
						}
					}
					cardView.BackgroundColor = Color.FromHex("#D3D8EB");
					(BindingContext as WUDataModel).SendMoneyOption = SendMoneyOption.cardtodebit;
					UpdateSendMoney();
				}
			};
			cardView.SetBinding(CardView.IsActiveProperty, nameof(WUDataModel.SelectedSendMoney) + "." + nameof(WUDataModel.SelectedSendMoney.IsManageCardActive));
			// The warning always starts with the fixed card message. A non-empty fault
			// ResponseMessage is appended after a newline and carriage return, so "Declined"
			// yields three lines. A null or empty message leaves the fixed text alone.
			cardView.SetBinding(CardView.WarningMsgProperty, nameof(WUDataModel.SelectedSendMoney) + "." + nameof(WUDataModel.SelectedSendMoney.SendMoneyResponse) + "." + nameof(WUDataModel.SelectedSendMoney.SendMoneyResponse.SendMoneyTransferReply) + "." + nameof(WUDataModel.SelectedSendMoney.SendMoneyResponse.SendMoneyTransferReply.Fault) + "." + nameof(WUDataModel.SelectedSendMoney.SendMoneyResponse.SendMoneyTransferReply.Fault.ResponseMessage), 0, (message) => { return string.IsNullOrEmpty(message?.ToString()) ? "Something went wrong with the card.\nPlease select another method."  : "Something went wrong with the card.\nPlease select another method.\n\r"+message; });
			cardView.SetBinding(CardView.IsID2NotAvailableMsgVisibleProperty, nameof(WUDataModel.SelectedSendMoney) + "." + nameof(WUDataModel.SelectedSendMoney.IsSendMoenyResponseNotSuccess));
			serviceSelectionContainer.Children.Add(cardView);

			// Fills the auto-height second row of the grid, below the scrolling content, with the
			// terms text and link.
			ScrollView sv2 = new()
			{
				Content = new StackLayout
				{
					Children={
						new CustomLabel(LabelType.Callout, "By tapping Next, you agree to our FAQs and Terms & Conditions. "),
						new LinkCell("See terms and conditions.", ()=>
						{
						}),
						new StackLayout()
						{
							Margin = new Thickness(16, 0),
							Children = {
								nextButton
							}
						}
					}
				}
			};

			Grid grid = new Grid()
			{
				RowDefinitions =
				{
					new RowDefinition{Height = GridLength.Star },
					new RowDefinition {Height = GridLength.Auto }
				},
				ColumnDefinitions = { new ColumnDefinition {Width = GridLength.Star } }
			};

			grid.Children.Add(sv);
			// Places sv2 in column 0, row 1.
			grid.Children.Add(sv2, 0, 1);

			Content = grid;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		void NextButton_BlockingClicked(object sender, EventArgs e)
		{
			// Sends the selected transaction and the raw promo entry text. VerifyResults gets the
			// outcome.
			LoadingSpinner.GetInstance().StartLoading(SendMoneyServicesService.GetInstance().CompleteSendMoneyTransaction((BindingContext as WUDataModel).SelectedSendMoney, promoCode.Text, VerifyResults, this));

		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		void UpdateSendMoney()
		{
			// RefreshResults receives the outcome of the transaction update.
			LoadingSpinner.GetInstance().StartLoading(SendMoneyServicesService.GetInstance().UpdateSelectedTransaction((BindingContext as WUDataModel).SelectedSendMoney, RefreshResults, this));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void InitResults(Api<SendMoneyTransferResponse> message, SendMoneyTransferResponse response)
		{
			// On success the page is built. On failure the user is returned to the root page.
			if (message.Success)
			{
				BuildPage();
			}
			else
			{
				// Navigation is posted to the main thread with Device.BeginInvokeOnMainThread
				// rather than run directly from the callback.
				Device.BeginInvokeOnMainThread(async () =>
				{
					await Navigation.PopToRootAsync();
				});
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void RefreshResults(Api<SendMoneyTransferResponse> message, SendMoneyTransferResponse response)
		{

		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void VerifyResults(Api<SendMoneyTransferResponse> message, SendMoneyTransferResponse response)
		{
			// The outcome is judged by a null Error rather than by Success.
			if (message.Error is null)
			{
				// For the card option the selection is cleared and the flow goes back to the root
				// instead of moving on to review.
				if ((BindingContext as WUDataModel).SelectedSendMoney.SelectedOption == SendMoneyOption.cardtodebit)
				{
					(BindingContext as WUDataModel).SelectedSendMoney.ClearSelectedTransaction();
					Device.BeginInvokeOnMainThread(async () =>
					{
						await Navigation.PopToRootAsync();
					});
				}
				else
				{
					Device.BeginInvokeOnMainThread(async () =>
					{
						// The review page gets this page's BindingContext, so both pages read and
						// write the same WUDataModel.
						await Navigation.PushAsync(new SendReviewAndSendPage() { BindingContext = BindingContext });
					});
				}
			}
			else
			{
				// The alert task is discarded, so this callback returns without waiting for the
				// user to dismiss it.
				_ = DisplayAlert("We’re experiencing momentary technical difficulties.", "Please try again.", "Ok");
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void OnApiGeneralError(Api<SendMoneyTransferResponse> message, SendMoneyTransferResponse response)
		{
			// Called through IApiGeneralError and shows a generic retry alert.
			DisplayAlert("We're experiencing momentary technical difficulties", "Please try again.", "OK");
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void StopLoading()
		{
			
		}
    }
}
