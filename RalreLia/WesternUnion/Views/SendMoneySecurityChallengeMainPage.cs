/*
 * Puts a security challenge in front of send money before showing its notice screen. Outside the
 * trial stage, OnAppearing asks SecurityService for the SEND_MONEY challenge, with GetSecurity as
 * the success callback and the page as error handler. On a non-null response, GetSecurity builds
 * the page and publishes the challenge through App.SecurityChallenge. In the trial stage the page
 * is built without any request. The retry button starts the loading spinner, awaits DSecurity with
 * a deliberate reason and then stops the spinner.
 */
using System;
using System.Runtime.CompilerServices;
using Enterprise.Security.Authentication;
using RalreLia.Components;
using RalreLia.Enums.Global;
using RalreLia.Helpers;
using RalreLia.Interfaces;
using RalreLia.Services;
using RalreLia.Views;
using Xamarin.Essentials;
using Xamarin.Forms;
using iOSPage = Xamarin.Forms.PlatformConfiguration.iOSSpecific.Page;

namespace RalreLia.WesternUnion.Views
{
    public class SendMoneySecurityChallengeMainPage : ContentPage, IApiGeneralError<AuthenticationResponse>, ILoadingSpinner
    {
		[MethodImpl(MethodImplOptions.NoInlining)]
		public SendMoneySecurityChallengeMainPage()
		{
            
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void OnAppearing()
		{
			base.OnAppearing();
			// The request runs on every appearance, so returning to this page repeats the
			// challenge lookup.
			if (!App.IsTrialStage)
                SecurityService.Instance().GetSecurity(FeaturesId.SEND_MONEY, SendMoneySecurityChallenge.ChallengeDescription, GetSecurity, this);
			else
			{
				BuildPage();
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		void BuildPage()
		{
            // Only the bottom iOS safe-area inset is padded; the top edge gets none.
            Padding = new Thickness(0, 0, 0, iOSPage.GetSafeAreaInsets(this).Bottom);
            BackgroundColor = Color.FromHex("#F5FAFA");
            Title = "Send Money";

            var navBar = FormsFactory.BuildNavigationBar(
                new(() => { Navigation.PopAsync(); }, image: FormsFactory.CloseImage)
            );
            navBar.NavigationImg.IsVisible = false;
            navBar.Title = "Send Money";
            navBar.BottomBorder.IsVisible = false;

            // Content holds only the notice box; its link handler passes the send-money portal URL
            // from Settings to the utilities service, to be opened in the device browser.
            Content = new ScrollView()
            {
                Padding = new Thickness(0),
                BackgroundColor = Color.FromHex("#F5FAFA"),
                Content = new StackLayout()
                {

                    Padding = new(16, 16),
                    Children = {
                        new RoundedBox()
                        {
                            Headline="Attention",
                            Description="Please read this and then click “OK” to continue the transaction.",
                            Links = new(){
                                "<a href=\"url\">Privacy Notice</a>"
                            },
                            OnClickAction = (link) =>
                            {
                                
                                Navigation.PushModalAsync(new FormsApi.CleanUrlPage(FormsApi.HandleFormsApi((HybridWebView browser) => { DependencyService.Get<IUtilitiesService>().OpenAppInBrowser(RalreLia.Config.Settings.MobileMoneySendForwarePortalUrl); }, "PrivacyPolicyUrl")));
                            }
                        }
                    }
                }
            };
        }

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void GetSecurity(Api<AuthenticationResponse> message, AuthenticationResponse response)
		{
			// A null response leaves the page unbuilt and App.SecurityChallenge untouched.
			if (response != null)
			{
				BuildPage();
				// The challenge is stored in static App state, so it outlives this page.
				App.SecurityChallenge = response.SecurityChallenge;
			}
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void OnApiGeneralError(Api<AuthenticationResponse> message, AuthenticationResponse response)
        {
            // Shown without awaiting and without changing Content, so a failed first request
            // leaves the page as it was before BuildPage.
            DisplayAlert("We're experiencing momentary technical difficulties", "Please try again.", "OK");
			
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void ShowTryAgain()
		{
			// Replaces Content with a retry screen whose single button runs TryAgain_Clicked.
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
			// The spinner is started against this page, which implements ILoadingSpinner, for as
			// long as DSecurity runs.
			LoadingSpinner.GetInstance().StartLoading(this);
			// If this await throws, StopLoading below is not reached and the exception leaves the
			// async void handler.
			await SecurityService.Instance().DSecurity(DSecurityReason.DELIBERATE);
			LoadingSpinner.GetInstance().StopLoading();
		}

		/// <summary>
		/// Implements ILoadingSpinner with an empty body, so the page keeps no spinner state of its
		/// own.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void StopLoading()
		{
			
		}
    }
}
