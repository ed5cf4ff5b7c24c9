/*
 * Shows the send-money landing screen once membership data is available, and fetches that data
 * first if shared storage lacks it. OnAppearing either builds the page at once or asks the service
 * for membership. GetMembership is the success callback and the page itself is the error handler.
 * GetMembership then requests configuration data, and only inside that callback stores membership
 * and feature id in SendMoneyStorage before building. BuildPage replaces Content with a scrollable
 * stack: a notice box, a limits warning, a recipient picker over the stored recent-recipient list,
 * and a link to past transactions. ShowTryAgain swaps in a retry screen instead.
 */
using System;
using System.Runtime.CompilerServices;
using Bank.Online.WesternUnion;
using Bank.Online.WesternUnion.Enums.v1;
using Syncfusion.ListView.XForms;
using RalreLia.Components;
using RalreLia.Config;
using RalreLia.Enums.Global;
using RalreLia.Helpers;
using RalreLia.Interfaces;
using RalreLia.Services;
using RalreLia.WesternUnion.ViewModels;
using RalreLia.WesternUnion.Views.TransactionHistory;
using RalreLia.WesternUnion.Views.SendMoney;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using RalreLia.Views;
using RalreLia.Components.Cells;
using static BottomSheetVirtualCell;
using RalreLia.WesternUnion.Views;
using iOSPage = Xamarin.Forms.PlatformConfiguration.iOSSpecific.Page;




namespace RalreLia.WesternUnion.Views
{
    public class SendMoneyMainPage : ContentPage, IApiGeneralError<CardMembershipResponse>
    {

		[MethodImpl(MethodImplOptions.NoInlining)]
		public SendMoneyMainPage()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void OnAppearing()
		{
			base.OnAppearing();

			// The stored membership acts as a cache: once GetMembership has filled it, later
			// appearances skip the network call and rebuild straight away.
			if (SendMoneyStorage.Instance.Membership == null)
			{
				// Nothing is drawn until a callback arrives; a failure goes to OnApiGeneralError
				// because this page is passed as the error handler.
				WUService.WUService.GetInstance().GetMembership(GetMembership, this);
			}
			else
			{
				BuildPage();
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void GetMembership(Api<CardMembershipResponse> message, CardMembershipResponse response)
		{
			// A null response builds nothing, so Content keeps whatever it held before.
			if (response != null)
			{
				// Storage is written inside the configuration callback, so Membership stays null,
				// and the next OnAppearing fetches again, until this inner callback has run.
				WUService.WUService.GetInstance().GetConfigurationData(AllConfigResponse =>
				{
					SendMoneyStorage.Instance.Membership = response.Membership;
					SendMoneyStorage.Instance.FeatureId = response.FeatureId;
					BuildPage();
				});
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		void BuildPage()
		{
			// Both the top and bottom iOS safe-area insets become page padding, keeping content
			// inside the safe area on those edges.
			Padding = new Thickness(0, iOSPage.GetSafeAreaInsets(this).Top, 0, iOSPage.GetSafeAreaInsets(this).Bottom);
			Title = "Send Money";

			BackgroundColor = Color.FromHex("#F5FAFA");

			var navBar = FormsFactory.BuildNavigationBar(
				new(() => { Navigation.PopAsync(); }, image: FormsFactory.CloseImage)
			);
			navBar.BottomBorder.IsVisible = false;
            navBar.Title = "Send Money";
			navBar.NavigationImg.IsVisible = false;


			// The list shows this stack in place of rows when SendMoneyList holds no items.
			StackLayout emptyListData = new StackLayout()
			{
				Children = {
					new StackLayout()
					{
						Children = {
							new ImageButton()
							{
								// InputTransparent lets taps pass through the icon, so it behaves
								// as a plain image.
								Source = FormsFactory.CheckCircle, HorizontalOptions = LayoutOptions.CenterAndExpand,
								InputTransparent = true
							},
							new CustomLabel(LabelType.BlackHeaderTitle, text: "No recent recipients")
							{
								HorizontalOptions = LayoutOptions.CenterAndExpand, FontAttributes = FontAttributes.Bold
							},
							new CustomLabel(LabelType.Description,
								"We’ll securely store your recent recipient info here for any new and future send money transactions.")
							{
								HorizontalTextAlignment = TextAlignment.Center
							}
						}
					}
				}
			};

			// Rows are created by GetSendMoneyCell, brought in through the static import of
			// BottomSheetVirtualCell, and bound to the shared SendMoneyList held in
			// SendMoneyStorage.
			var listView = new SfListView()
			{
				ItemSize = 96,
				ItemTemplate = new DataTemplate(GetSendMoneyCell),
				ItemsSource = SendMoneyStorage.Instance.SendMoneyList,
				EmptyView = emptyListData
			};
			// With AutoFitMode.Height each row is measured to its content, so rows may differ from
			// the fixed ItemSize of 96.
			listView.AutoFitMode = AutoFitMode.Height;

			// Children stack top to bottom: notice box, limits warning, Send To section,
			// past-transactions button. The warning fills {0} with a newline and {1} to {3} with
			// CalculatePerActionAmount of 50000, 350000 (50000*7) and 1500000 (50000*30), each
			// printed between a dollar sign and .00.
			StackLayout sendMoneyLayout = new StackLayout()
			{
				Children = {
					new RoundedBox()
					{
						Headline = "Attention",
						Description = "Please read this and then click “OK” to continue the transaction.",
						Links = new(){
						"<a href=\"url\">Privacy Notice</a>"
					},
						OnClickAction = (link) =>
						{
							// The link opens a modal page whose handler passes the send-money
							// portal URL from Settings to the platform utilities service, to be
							// opened in the device browser.
							Navigation.PushModalAsync(new FormsApi.CleanUrlPage(FormsApi.HandleFormsApi(
								(HybridWebView browser) => { DependencyService.Get<IUtilitiesService>().OpenAppInBrowser(Settings.MobileMoneySendForwarePortalUrl); }, "PrivacyPolicyUrl")));
						}
					},
					new CancelledWarningCell(string.Format("<b>Your sending limit is:{0}Up to ${1}.00 per day\nUp to ${2}.00 per week\nUp to ${3}.00 per month</b> unless increased as permitted by law. Send limits are determined by the recipient’s region/income category.", Environment.NewLine, WUPaymentService.GetInstance().CalculatePerActionAmount(50000).ToString(), WUPaymentService.GetInstance().CalculatePerActionAmount(50000*7).ToString(), WUPaymentService.GetInstance().CalculatePerActionAmount(50000*30).ToString())),
					new StackLayout(){
						Children = {
							new CustomLabel(LabelType.TagHeadline, "Send To"),
							new SendMoneyButton()
							{
								Title = "Select recipient",
								Description = "Search for or choose from recent recipients.",
								ImageSource = FormsFactory.IconAdd,
								TapCommand = new(() =>
								{
									// Each tap starts from a fresh, empty data model that is
									// handed to FindRecipientPage.
									WUDataModel dataModel = new();
									// The push is posted to the main thread, so the tap command
									// returns before navigation happens.
									Device.BeginInvokeOnMainThread(async () =>
									{
										await Navigation.PushAsync(new FindRecipientPage(dataModel));
									});
								})
							},
							listView
						}
					},
					new CenterButtonCell(new(() =>
					{
						// The past-transactions page is likewise pushed from the main thread.
						Device.BeginInvokeOnMainThread(async () =>
						{
							await Navigation.PushAsync(new SeeAllPage());
						});
					}), "View All Past Transactions")
				}
			};

			// Assigning Content discards any previous layout, so each appearance with stored
			// membership rebuilds the whole page.
			Content = new ScrollView()
			{
				Padding = new Thickness(0),
				BackgroundColor = Color.FromHex("#F5FAFA"),
				Content = new StackLayout()
				{
					Padding = new(16, 16),
					Children = {
								sendMoneyLayout
					}
				}
			};
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void AddMembership(Api<VerifyMembershipResponse> message, VerifyMembershipResponse response)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void UpdateMembership(Api<RemoveMembershipResponse> message, RemoveMembershipResponse response)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void DeleteMembership(Api<RemoveMembershipResponse> message, RemoveMembershipResponse response)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		void ListView_ItemAppearing(object sender, ItemVisibilityEventArgs e)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		void ListView_ItemDisappearing(object sender, ItemVisibilityEventArgs e)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void OnApiGeneralError(Api<CardMembershipResponse> message, CardMembershipResponse response)
		{
			// The alert is not awaited, so this returns while the dialog is still open; the page's
			// Content is left unchanged.
			DisplayAlert("We're experiencing momentary technical difficulties", "Please try again.", "OK");
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void ShowTryAgain()
		{
			// Each call builds a new button, so the handler subscription below belongs only to the
			// button that goes on screen.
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

			// Replaces the whole page content with the retry screen; its button's Clicked event is
			// wired to TryAgain_Clicked.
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
