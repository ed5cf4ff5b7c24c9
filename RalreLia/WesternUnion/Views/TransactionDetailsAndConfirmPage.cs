/*
 * Declares which kind of details a page is showing, plus a money-transfer details page. The page
 * answers general API errors with an alert and can replace its content with a retry screen. The
 * constructor takes a data model and a page type, and OnAppearing only runs the base behaviour.
 * The retry screen's button is wired to TryAgain_Clicked.
 */
using System;
using System.Runtime.CompilerServices;
using Bank.Online.WesternUnion;
using Bank.Online.WesternUnion.Enums.v1;
using RalreLia.Components;
using RalreLia.Components.Popups;
using RalreLia.Enums.Global;
using RalreLia.Helpers;
using RalreLia.Interfaces;
using RalreLia.Services;
using RalreLia.Services.HybridWebViewService;
using RalreLia.WesternUnion.Models;
using RalreLia.WesternUnion.ViewModels;
using Xamarin.Forms;
using Xamarin.Essentials;




namespace RalreLia.WesternUnion.Views
{
    /// <summary>
    /// None is the first member and so the enum's default value.
    /// </summary>
    public enum DetailsPageType { None, RecentRecipients, Transaction,Recipient }
    
    public class TransactionDetailsAndConfirmPage : ContentPage, IApiGeneralError<MoneyTransferResponse>
    {

		[MethodImpl(MethodImplOptions.NoInlining)]
		public TransactionDetailsAndConfirmPage(WUDataModel _dataModel, DetailsPageType _pageType)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void OnAppearing()
		{
			// Only the base behaviour runs; no request or layout is started when the page appears.
			base.OnAppearing();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void GetTransferDetails(Api<MoneyTransferResponse> message, MoneyTransferResponse response)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		void BuildPage()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		void ScrollView_Scrolled(object sender, ScrolledEventArgs e)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void OnApiGeneralError(Api<MoneyTransferResponse> message, MoneyTransferResponse response)
		{
			// Not awaited, so the method returns while the dialog shows; Content is left
			// unchanged.
			DisplayAlert("We're experiencing momentary technical difficulties", "Please try again.", "OK");
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void ShowTryAgain()
		{
			// A new button is built on each call and subscribed to TryAgain_Clicked before it goes
			// on screen.
			Button btn_TryAgain = new Button
			{
				Text = "Try again",
				TextColor = Color.White,
				BackgroundColor = Color.FromHex("1E3A8A"),
				HorizontalOptions = LayoutOptions.Fill,
				VerticalOptions = LayoutOptions.CenterAndExpand,
				HeightRequest = 40,
			};
			btn_TryAgain.Clicked += TryAgain_Clicked;

			// Replaces the whole page Content with an image, two centered messages and the retry
			// button.
			Content = new StackLayout
			{
				Children = {
					new Image
					{
						Margin = new Thickness(0, 0, 0, 8),
						Source = "unionpay.png",
						HorizontalOptions = LayoutOptions.CenterAndExpand,
						VerticalOptions = LayoutOptions.CenterAndExpand,
					},
					new Label
					{
						Text = "We're experiencing momentary technical difficulties",
						FontSize = 18,
						Margin = new Thickness(0, 8, 0, 0),
						TextColor = Color.FromHex("000000"),
						HorizontalOptions = LayoutOptions.CenterAndExpand,
						HorizontalTextAlignment = TextAlignment.Center,
					},
					new Label
					{
						Text = "\n(Click Try Again to retry)",
						HorizontalOptions = LayoutOptions.CenterAndExpand,
						VerticalOptions = LayoutOptions.CenterAndExpand,
						HorizontalTextAlignment = TextAlignment.Center,
						TextColor = Color.FromHex("000000"),
						FontSize = 18
					},
					btn_TryAgain
				}
			};
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		async void TryAgain_Clicked(object sender, EventArgs e)
		{

		}
    }
}
