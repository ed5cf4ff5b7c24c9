/*
 * Lists debit cards in a refreshable ListView and wires travel advice handling. The first
 * OnAppearing, seen by bdController still being null, makes this page the bdController, installs
 * the pull-to-refresh command and starts the API calls. BuildCardList takes the summary response,
 * binds and sizes the list for debit users, and hooks a SubmitTravelAdviceViewModel whose
 * completion events close the page and whose error event shows an alert popup.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Xamarin.Forms;
using Rg.Plugins.Popup.Services;

using Bank.Core;
using Bank.Core.NCCBanking.Product.Response;
using Bank.Online;
using Bank.Online.Authentication;
using Bank.Online.DebitCard;
using Bank.Online.Enrollment;

using static RalreLia.Constants;
using RalreLia.Controls;
using RalreLia.CustomRenderers.Labels;
using RalreLia.Helpers;
using RalreLia.Services;
using RalreLia.ViewModels;
using RalreLia.CustomRenderers;
using FFImageLoading.Svg.Forms;
using Bank.Core.SDCDPBanking.Authentication;
using Bank.Online.Authentication.Request;

namespace RalreLia.DebitCards.Views
{
    public partial class DebitCardMainManagePage : BaseMainPage
    {
        public DebitCardMainManagePage ()
        {
            InitializeComponent();
            Title = "Manage Cards";
        }

        protected async override void OnAppearing()
        {   
            base.OnAppearing();

            // Neither BuildPage nor StartingAPICalls is awaited, so the refresh indicator is
            // cleared as soon as they return.
            list.IsRefreshing = true;

            // BuildPage sets bdController, so later appearances skip this branch while it stays
            // set.
            if (bdController == null)
            {
                BuildPage();
                StartingAPICalls();
            }
            list.IsRefreshing = false;
        }
        private void FooterTermsAndConditions_ClickedUrl(object sender, UrlClickEventArgs e)
        {
            DebitCardHomeViewModel.TermsAndConditionsPressed();
        }
        async void ListView_Refreshing(object sender, EventArgs e)
        {
            list.IsRefreshing = true;
            await RestartPage();
            list.IsRefreshing = false;
        }
        void BuildPage()
        {
            bdController = this;
            // Routes the list's pull-to-refresh gesture into ListView_Refreshing with the list as
            // sender and empty arguments.
            list.RefreshCommand = new Command(() => ListView_Refreshing(list, new System.EventArgs()));
        }
        internal void BuildCardList(Api<OnlineSummaryResponse> message, OnlineSummaryResponse response)
        {
            // Keeps only Debit cards and flattens each one's Summary collection into one list;
            // with none, the height below is just 80.
            List<DebitCardSummary> cardList = response.Card.Where(x => x.Type == CardType.Debit).SelectMany(x => x.Summary).ToList();
            //Because this is a scroll view they need a fixed height, to get the correct height we just multiply the card count by size of each listview item and account for header
            var itemHeightOffset = 80 + cardList.Count * 50; //80 seems to be the new offset of the header height.  So 80 + 50*number of debit cards are where the limits belong

            // Only debit users get cards bound, sorted by PrimaryAccount; three cards give a
            // HeightRequest of 80 + 3 * 50 = 230.
            if (SS.DebitUser)
            {
                var cards = (from card in cardList orderby card.PrimaryAccount select card).ToList();

                list.HeightRequest = itemHeightOffset;
                list.ItemsSource = cards;
                list.Margin = new Thickness(0, 16, 0, 0);

                // The view model is built over a new, empty DebitCardSummary and kept in a local;
                // this page only subscribes to its three events.
                DebitCardSummary cardSummary = new DebitCardSummary();
                SubmitTravelAdviceViewModel viewModel = new SubmitTravelAdviceViewModel(cardSummary, this);
                viewModel.TravelAdviceCompleted += TravelAdviceCompleted;
                viewModel.TravelAdviceSuccessCompleted += TravelAdviceSuccessCompleted;
                viewModel.TravelAdviceError += ShowTravelAdviceError;
            }
            else
            {
                // Non-debit users get the same view model wiring, with nothing bound to the list.
                DebitCardSummary cardSummary = new DebitCardSummary(); 
                SubmitTravelAdviceViewModel viewModel = new SubmitTravelAdviceViewModel(cardSummary, this);
                viewModel.TravelAdviceCompleted += TravelAdviceCompleted;
                viewModel.TravelAdviceSuccessCompleted += TravelAdviceSuccessCompleted;
                viewModel.TravelAdviceError += ShowTravelAdviceError;
            }
        }
        private void EnrollNewUserPage_Exited(object o, DebitCardEnrollNewUserEventArgs e)
        {
            Device.BeginInvokeOnMainThread(() =>
            {
                Close();
            });

        }
        private async void List_ItemSelected(object sender, SelectedItemChangedEventArgs e)
        {
            // Skips the null selection so the card command never runs without an item.
            if (list.SelectedItem != null)
                await DebitCardHomeViewModel.CardItemSelectedCommand.Execute(e.SelectedItem as DebitCardSummary);
        }
        private async void ShowTravelAdviceError(object senderx, string message)
        {
            var alert = new SytadorAlertPopupPage(message, "Ok", null, AlertType.Generic);

            await PopupNavigation.Instance.PushAsync(alert);
        }
        private void TravelAdviceCompleted(object sender, EventArgs e)
        {
            Device.BeginInvokeOnMainThread(() =>
            {
                // A null EventArgs leaves the page open; any other value closes it on the UI
                // thread.
                if (e == null)
                    return;
                Close();
            });
        }
    }
}
