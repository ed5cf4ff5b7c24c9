/*
 * Builds the send-money landing screen shown after a security challenge, and marks the challenge
 * context as OTHER each time the page appears. OnAppearing sets SecurityChallengeReason.PageType
 * and then calls BuildPage. BuildPage replaces Content with the notice box, a fixed send-limits
 * warning, the Send To section bound to SendMoneyStorage's recent-recipient list, and a button to
 * past transactions. No request is made here; the list shows whatever the shared storage holds
 * when the page is built.
 */
using System;
using System.Runtime.CompilerServices;
using RalreLia.Components;
using RalreLia.Enums.Global;
using RalreLia.Helpers;
using RalreLia.Models.SecurityChallenge;
using RalreLia.WesternUnion.ViewModels;
using Xamarin.Forms;
using RalreLia.Services;
using Bank.Online.WesternUnion.Messages.v1;
using Bank.Online.WesternUnion;
using RalreLia.Components.Cells;
using Bank.Online.WesternUnion.Enums.v1;
using RalreLia.Config;
using static BottomSheetVirtualCell;
using Syncfusion.ListView.XForms;
using iOSPage = Xamarin.Forms.PlatformConfiguration.iOSSpecific.Page;


namespace RalreLia.WesternUnion.Views
{
    public class SendMoneySecurityChallengeResponsePage : ContentPage
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public SendMoneySecurityChallengeResponsePage()
        {

		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void OnAppearing()
        {
            base.OnAppearing();
            // PageType is shared static state; resetting it on every appearance restores OTHER
            // even if another page changed it while this one was covered.
            SecurityChallengeReason.PageType = SecurityChallengeReason.DataPages.OTHER;
            // The whole layout is rebuilt on every appearance, replacing any previous Content.
            BuildPage();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void BuildPage()
        {
            // Only the bottom iOS safe-area inset becomes padding.
            Padding = new Thickness(0, 0, 0, iOSPage.GetSafeAreaInsets(this).Bottom);            
            Title = "Send Money";

            var navBar = FormsFactory.BuildNavigationBar(
                new(() => { Navigation.PopAsync(); }, image: FormsFactory.CloseImage)
            );
            navBar.BottomBorder.IsVisible = false;
            navBar.Title = "Send Money";
            navBar.NavigationImg.IsVisible = false;

            BackgroundColor = Color.FromHex("#F5FAFA");

            // The list shows this stack instead of rows when SendMoneyList is empty.
            StackLayout emptyListData = new StackLayout()
            {
                Children = {
                    new StackLayout()
                    {
                        Children = {
                            new ImageButton()
                            {
                                // InputTransparent makes the icon ignore taps so it acts only as
                                // decoration.
                                Source = FormsFactory.CheckCircle,
                                HorizontalOptions = LayoutOptions.CenterAndExpand,
                                InputTransparent = true
                            },
                            new CustomLabel(LabelType.BlackHeaderTitle, text: "No recent recipients")
                            {
                                HorizontalOptions = LayoutOptions.CenterAndExpand,
                                FontAttributes = FontAttributes.Bold
                            },
                            new CustomLabel(LabelType.Description, "We’ll securely store your recent recipient info here for any new and future send money transactions.")
                            {
                                HorizontalTextAlignment = TextAlignment.Center
                            }
                        }
                    }
                }
            };

            // Rows come from GetSendMoneyCell via the static import of BottomSheetVirtualCell, and
            // ItemsSource is the same SendMoneyStorage list that SendMoneyMainPage binds to.
            var listView = new SfListView()
            {
                ItemSize = 96,
                ItemTemplate = new DataTemplate(GetSendMoneyCell),
                ItemsSource = SendMoneyStorage.Instance.SendMoneyList,
                EmptyView = emptyListData
            };
            // Height auto-fit lets each row size to its content instead of staying at the ItemSize
            // of 96.
            listView.AutoFitMode = AutoFitMode.Height;

            // Children stack in order: notice box, limits warning, Send To section,
            // past-transactions button; the limits text is a fixed string here rather than
            // computed.
            StackLayout sendMoneyLayout = new StackLayout()
            {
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
                                // The handler given to HandleFormsApi shows an alert on this page
                                // instead of opening a URL; when that handler runs is decided by
                                // FormsApi.HandleFormsApi.
                                Navigation.PushModalAsync(new FormsApi.CleanUrlPage(FormsApi.HandleFormsApi((HybridWebView browser) => { this.DisplayAlert("External links clicked in RoundedBox", "Opens a modal with Western Union's privacy notice", "OK"); }, "PrivacyPolicyUrl")));

                            }
                    },
                    new CancelledWarningCell("The send limit is <b>$20,000 per day</b>, <b>$60,000 per month</b> and <b>$100,000 per year</b> unless increased as permitted by law. Send limits are determined by the recipient’s region/income category."),
                    new StackLayout(){
                        Children = {
                            new CustomLabel(LabelType.TagHeadline, "Send To"),
                            new SendMoneyButton()
                            {
                                Title="Select recipient",
                                Description="Search for or choose from recent recipients.",
                                ImageSource = "blueAdd.png",
                                TapCommand = new(()=>
                                {
                                    // A fresh data model is created per tap and passed to
                                    // FindRecipientPage.
                                    WUDataModel dataModel = new();
                                    // Posted to the main thread, so the tap command returns before
                                    // the push completes.
                                    Device.BeginInvokeOnMainThread(async () =>
                                    {
                                        await Navigation.PushAsync(new FindRecipientPage(dataModel));
                                    });
                                })
                            },
                            listView,
                        }
                    },
                    new CenterButtonCell(new(() =>
                    {
                        // Opens the full transaction list; the push is likewise posted to the main
                        // thread.
                        Device.BeginInvokeOnMainThread(async () =>
                        {
                            await Navigation.PushAsync(new SeeAllPage());
                        });
                    }), "View All Past Transactions")
                }
            };

            // The layout sits in a stack padded by 16 inside a ScrollView, so the recipient list
            // scrolls together with the rest of the page.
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
    }
}
