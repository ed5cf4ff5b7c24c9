/*
 * Shows the review step of a money transfer, and the user must agree to the terms before the
 * transfer is sent. BuildPage runs on every appearance and reads its amounts, taxes and exchange
 * message from SelectedSendMoney in the WUDataModel that the previous page passed in as
 * BindingContext. The direct casts throw if the context is another type. Tapping the agreement
 * text flips IsAgreed, which enables Agree & Send. Agree & Send completes the transaction through
 * SendMoneyServicesService under a loading spinner, and MoneySent returns to the root page and
 * clears the selection.
 */
using System;
using System.Runtime.CompilerServices;
using Bank.Online.WesternUnion;
using RalreLia.Components;
using RalreLia.Enums.Global;
using RalreLia.Interfaces;
using RalreLia.Services;
using RalreLia.Views;
using RalreLia.Components.Popups;
using RalreLia.WesternUnion.Models;
using RalreLia.WesternUnion.Services.v1;
using RalreLia.WesternUnion.ViewModels;
using Xamarin.Essentials;
using Xamarin.Forms;
using static RalreLia.Components.Cells.CancelAlertCell;
using iOSPage = Xamarin.Forms.PlatformConfiguration.iOSSpecific.Page;




namespace RalreLia.WesternUnion.Views
{
    public class SendReviewAndSendPage : ContentPage, IApiGeneralError<CompleteSendMoneyTransferResponse>, ILoadingSpinner
    {

        TransactionHistoryRecord transaction;



		[MethodImpl(MethodImplOptions.NoInlining)]
		public SendReviewAndSendPage()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void OnAppearing()
        {
            base.OnAppearing();

			BuildPage();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		void BuildPage()
		{
			Padding = new(0, 0, 0, iOSPage.GetSafeAreaInsets(this).Bottom);
			BackgroundColor = Color.FromHex("#F5FAFA");

			Title = "Send Money";
			var navBar = FormsFactory.BuildNavigationBar(
				new(() => { Navigation.PopAsync(); }, image: FormsFactory.BackArrowImage)
			);
			navBar.Title = "Send Money";
			navBar.BottomBorder.IsVisible = false;

			// The transaction is captured once per build. The send handler later uses this stored
			// value rather than reading the model again.
			transaction = ((WUDataModel)BindingContext).SelectedSendMoney.TransactionHistory;

			// The button starts disabled, and only the agreement tap below enables it.
			Button nextButton = new()
			{
				Text = "Agree & Send",
				IsEnabled = false,
				Style = (Style)Application.Current.Resources["RedElementButton"]
			};
			nextButton.Clicked += AgreeAndSendButton_BlockingClicked;

            Warning warning = new()
            {
                Message = "<b>Exchange rates on today’s date will be guaranteed through your Referral Number but the payment amount will be determined when the recipient picks-up the money in local currency.</b>",
                IsFeeVisible = true
            };

            // The bullet label gets the same HTML text directly, in addition to the Message
            // property.
            warning.BulletTextLabel.Text = "<b>Exchange rates on today’s date will be guaranteed through your Referral Number but the payment amount will be determined when the recipient picks-up the money in local currency.</b>";
            // Each tap creates a new FeePopUp and pushes it through the popup plugin's navigation,
            // without awaiting the task.
            warning.FeeButton.Clicked += (s, a) =>
            {
                FeePopUp popup = new();
                popup.Icon.Source = FormsFactory.IconInformation;
                Rg.Plugins.Popup.Services.PopupNavigation.Instance.PushAsync(popup);
            };

			CustomCheckBox customCheckBox = new CustomCheckBox()
			{
				VerticalOptions = LayoutOptions.Start,
				HorizontalOptions = LayoutOptions.Center,
				Source = FormsFactory.EmptyCheckboxImage,
				TintColor = Color.FromHex("#5E8FC0"),
			};

			// The checkbox state follows SelectedSendMoney.IsAgreed, which the tap command below
			// toggles.
			customCheckBox.SetBinding(CustomCheckBox.IsActiveProperty, nameof(WUDataModel.SelectedSendMoney) + "." + nameof(WUDataModel.SelectedSendMoney.IsAgreed));

			customCheckBox.Refresh();

			CustomEntryLiteView customEntryLiteView = new CustomEntryLiteView(customCheckBox);
			customEntryLiteView.Text = "I agree that Sytador National Bank may affect the transfer..";

			TapGestureRecognizer tapGestureRecognizer = new();
			// Each tap flips IsAgreed on the main thread and copies it to the button, for example
			// false becomes true and Agree & Send is enabled. A second tap disables it again.
			tapGestureRecognizer.Command = new Command(() => {
				Device.BeginInvokeOnMainThread(async () =>
				{
					((WUDataModel)BindingContext).SelectedSendMoney.IsAgreed = !((WUDataModel)BindingContext).SelectedSendMoney.IsAgreed;
					nextButton.IsEnabled = ((WUDataModel)BindingContext).SelectedSendMoney.IsAgreed;
				});
			});

			((Frame)customEntryLiteView.TextEntry.ContentView).GestureRecognizers.Add(tapGestureRecognizer);

			// The scroll view's BindingContext is set explicitly to the same model, so the
			// bindings on the labels below resolve against SelectedSendMoney.
			Content = new ScrollView()
			{
				Orientation = ScrollOrientation.Vertical,
				Content = new StackLayout()
				{
					Padding = new Thickness(16, 16),
					Spacing = 16,
					Children =
					{
						new StackLayout()
						{
							Orientation = StackOrientation.Horizontal,
							Children = {
								new CustomLabel(LabelType.TagHeadline){ Text = "Transfer Amount"},
								new CustomLabel(LabelType.Headline){HorizontalOptions = LayoutOptions.EndAndExpand}.SetBinding(CustomLabel.LabelTextProperty,nameof(WUDataModel.SelectedSendMoney) + "."  + nameof(WUDataModel.SelectedSendMoney.TransferTaxes) + "." + nameof(WUDataModel.SelectedSendMoney.TransferTaxes.TransferAmount)),
							}
						},
						new StackLayout()
						{
							Orientation = StackOrientation.Horizontal,
							Children = {
								new CustomLabel(LabelType.Body){Text = "Taxes"},
								new CustomLabel(LabelType.Body){ HorizontalOptions = LayoutOptions.EndAndExpand }.SetBinding(CustomLabel.LabelTextProperty,nameof(WUDataModel.SelectedSendMoney) + "."  + nameof(WUDataModel.SelectedSendMoney.TransferTaxes) + "." + nameof(WUDataModel.SelectedSendMoney.TransferTaxes.TransferTaxes))
							}
						},
						new HtmlLabelView("Total Received by Recipient", HtmlLabelView.Type.TagHeadline){
							RightText = "0.00 ",
						}
						.SetBinding(HtmlLabelView.RightTextProperty, nameof(WUDataModel.SelectedSendMoney) + "."  + nameof(WUDataModel.SelectedSendMoney.TransferTaxes) + "." + nameof(WUDataModel.SelectedSendMoney.TransferTaxes.TransferAmount)),
						new BoxView().FillExpand().FixedHeight(2).Gray().Round(6),

						new CustomLabel(LabelType.TagHeadline){Text = "Exchange Rate"},

						new CustomLabel(LabelType.Body).SetBinding(CustomLabel.LabelTextProperty, nameof(WUDataModel.SelectedSendMoney) + "." + nameof(WUDataModel.SelectedSendMoney.CurrencyConverterMessage)),

						warning,

						new BoxView().FillExpand().FixedHeight(2).Gray().Round(6),

						new StackLayout()
						{
							Orientation = StackOrientation.Horizontal,
							Children = {
								new CustomLabel(LabelType.Body){ Text = "Plus processing fee and taxes. "}
							}
						},

						new CustomLabel(LabelType.TagHeadline){ Text = ""},

						new Frame()
						{
							Padding = new Thickness(0),
							BackgroundColor= Color.FromHex("#F8F9FA"),
							Content = new Grid()
							{
								ColumnDefinitions =
								{
									new ColumnDefinition(){Width = new GridLength(1, GridUnitType.Star)},
									new ColumnDefinition(){Width = new GridLength(5, GridUnitType.Absolute)},
									new ColumnDefinition(){Width = new GridLength(1, GridUnitType.Star)}
								},
								Children =
								{
									new Grid()
									{
										Padding = 16,
										Children =
										{
											customEntryLiteView
										}

									}.Column(0),
									new Image(){Source = FormsFactory.RedGreenToggle}.Column(1),
									new Image(){Source = FormsFactory.TestImage}.Column(2)
								}
							}
						},
						nextButton
					}
				}
				,
				BindingContext = ((WUDataModel)BindingContext)
			};

			nextButton.SetBinding(Button.IsEnabledProperty, "IsEnabled", 0);
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        void AgreeAndSendButton_BlockingClicked(object sender, EventArgs e)
        {
                // Sends the selected transaction together with the transaction record captured in
                // BuildPage. MoneySent receives the result.
                LoadingSpinner.GetInstance().StartLoading(SendMoneyServicesService.GetInstance().CompleteSendMoneyTransaction(((WUDataModel)BindingContext).SelectedSendMoney, transaction, MoneySent, this));
        }

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void MoneySent(Api<CompleteSendMoneyTransferResponse> message, CompleteSendMoneyTransferResponse response)
		{
			// Only a successful result does anything in this method.
			if (message.Success)
			{

				// The pop to root is posted to the main thread. ClearSelectedTransaction then runs
				// right away, without waiting for the navigation to finish.
				Device.BeginInvokeOnMainThread(async () =>
				{
                    await Navigation.PopToRootAsync(); 
                });

				((WUDataModel)BindingContext).SelectedSendMoney.ClearSelectedTransaction();
			}
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void OnApiGeneralError(Api<CompleteSendMoneyTransferResponse> message, CompleteSendMoneyTransferResponse response)
        {
            // Called through IApiGeneralError and shows a generic retry alert, without awaiting
            // it.
            DisplayAlert("We're experiencing momentary technical difficulties", "Please try again.", "OK");
            
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void StopLoading()
        {
        }
    }
}
