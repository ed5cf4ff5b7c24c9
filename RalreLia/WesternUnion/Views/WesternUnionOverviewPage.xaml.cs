/*
 * The page lists a consumer's Western Union transfers. On appearing it starts shimmer placeholders
 * and asks the shared service for the consumer profile, passing itself so the handlers below can
 * act on each reply by its reply code. A successful profile reply is stored on the service and
 * starts a transfer search. A successful search stores the account info and the response, and then
 * BuildPage shows a detail page, a pending-transfer drawer or the list. Tapping a transfer
 * requests its details, and GetTransferDetails picks the next page from the
 * PreReleaseSearchRequest flag and the transfer status, while errors show the try-again button.
 */
using System;
using System.Linq;
using RalreLia.WesternUnion.Drawers;
using RalreLia.Controls;
using RalreLia.Services;
using RalreLia.Helpers;
using RalreLia.Pages;
using RalreLia.Resx;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using WU = Bank.Online.WesternUnion;

namespace RalreLia.WesternUnion.Views
{
    public partial class WesternUnionOverviewPage : Helpers.BaseMainPage, Services.IApiGeneralError<WU.WesternUnionProfileResponse>, Services.IApiGeneralError<WU.WesternUnionSearchResponse>, Services.IApiGeneralError<WU.MoneyTransferResponse>, Interfaces.ILoadingSpinner
    {
        public WesternUnionOverviewPage()
        {
            Init();
        }

        private void Init()
        {
            InitializeComponent();
        }

        protected async override void OnAppearing()
        {
            base.OnAppearing();

            // Starts the animation on BoxViews named mainShimmer0 through mainShimmer14; the
            // null-conditional call skips any name not found in the loading container.
            for (int i = 0; i < 15; i++)
                conLoadingIndicator.FindByName<BoxView>("mainShimmer"+i)?.StartAnimation();

            await WU.WesternUnionService.Shared.GetConsumer(this);
        }
        internal void GetConsumer(Api<WU.WesternUnionProfileResponse> message, WU.WesternUnionProfileResponse response)
        {
            WU.WesternUnionProfileResponse consumer = new WU.WesternUnionProfileResponse();
            // Only SUCCESS is handled; any other reply code leaves the page unchanged, with the
            // shimmer still showing.
            switch (response.ResponseMessage.ReplyCode)
            {
                case WU.WesternUnionReplyCode.SUCCESS:
                    consumer = response;
                    // Stored on the shared service because TryAgain_Clicked checks it for null to
                    // decide whether to fetch the profile again, and the search below reads the
                    // consumer from it.
                    WU.WesternUnionService.Shared.ConsumerProfile = response;
                    WU.WesternUnionSearchRequest searchReq = new WU.WesternUnionSearchRequest();
                    searchReq.MTCN = "";
                    searchReq.SearchType = "ALL";
                    searchReq.ConsumerId = WU.WesternUnionService.Shared.ConsumerProfile.Info.Consumer.ConsumerId;
                    // The search window runs from the consumer's join date to now, both formatted
                    // in the current culture; JoinDate.Value throws if JoinDate has no value.
                    searchReq.StartDate = WU.WesternUnionService.Shared.ConsumerProfile.Info.Consumer.JoinDate.Value.ToString();
                    searchReq.EndDate = DateTime.Now.ToString();
                    WU.WesternUnionService.Shared.SearchTransfers(searchReq, this);
                    break;
            }
        }
        internal void SearchResults(Api<WU.WesternUnionSearchResponse> message, WU.WesternUnionSearchResponse response)
        {
            switch (response.ResponseMessage.ReplyCode)
            {
                case WU.WesternUnionReplyCode.SUCCESS:
                    WU.WesternUnionService.Shared.AccountInfo = response.AccountInfo;
                    // One response object is kept both in WesternUnionData.lastSearchReqResponse
                    // and on the service, and BuildPage reads the service copy.
                    WesternUnionData.lastSearchReqResponse = WU.WesternUnionService.Shared.SearchReqResponse = response;
                    BuildPage();
                    break;
                case WU.WesternUnionReplyCode.EC:
                case WU.WesternUnionReplyCode.EE:
                case WU.WesternUnionReplyCode.F:
                    // EC, EE and F share this branch; if any entry in Status.Errors carries EE the
                    // page stays and offers a retry, otherwise the app root becomes HomePage on
                    // the BillPay tab and the reply text is shown on a message page.
                    if (response.Status.Errors.Select(e => e.ErrorCode).Contains(WU.WesternUnionReplyCode.EE))
                    {
                        ShowTryAgain();
                        // Replaces the server's reply text with a generic retry message after the
                        // button is shown.
                        response.ResponseMessage.ReplyText = "Error. Please retry after some time.";
                    }
                    else 
                    {
                        App.Current.MainPage = new HomePage() { InitialPage = HomePage.InitialTab.BillPay };
                        App.NavigationPage.PushAsync(new Views.WUMessageViewPage(response.ResponseMessage.ReplyText));
                    }
                    break;
            }
        }
        private void BuildPage()
        {
            // The flag is set by a tap in TransferListInPink; it is cleared here and the sender
            // details page opens for the stored TransferDetails, which GetTransferDetails must
            // already have filled.
            if (WU.WesternUnionService.Shared.PreReleaseSearchRequest == true)
            {
                WU.WesternUnionService.Shared.PreReleaseSearchRequest = false;
                var historyPage = new SenderTransferDetailsPage(new WU.MoneyTransfer() { MTCN = WU.WesternUnionService.Shared.TransferDetails.TransferDetail.MTCN, MessageText = WU.WesternUnionService.Shared.TransferDetails.TransferDetail.MessageText });
                this.Navigation.PushAsync(historyPage);
            }
            else if (WU.WesternUnionService.Shared.AccountInfo.Accounts.Count == 0 && WU.WesternUnionService.Shared.PendingTransfer)
            {
                // With no accounts and a pending transfer, the whole page content is swapped for
                // the drawer, so the transfer list is no longer shown.
                this.Content = new WUPendingTransferCardDrawer(this.Navigation);
            }
            else
            {
                TransferList.ItemsSource = WU.WesternUnionService.Shared.SearchReqResponse.Transfers;
            }
        }
        private void TransferList_ItemTapped(object sender, ItemTappedEventArgs e)
        {
            // True only when the tap came from TransferListInPink; a tap in the other list clears
            // it, which steers GetTransferDetails.
            WU.WesternUnionService.Shared.PreReleaseSearchRequest = sender == TransferListInPink;
            var transfer = (WU.MoneyTransfer)e.Item;
            // The request kept on the service carries only the tapped transfer's MTCN.
            WU.WesternUnionService.Shared.SelectedMoneyTransfer = new WU.SearchTransferRequest() { MTCN = transfer.MTCN };
            WU.WesternUnionService.Shared.TransferDetailsSearch(this, WU.WesternUnionService.Shared.SelectedMoneyTransfer);
        }
        private void GetTransferDetails(Api<WU.MoneyTransferResponse> message, WU.MoneyTransferResponse response)
        {
            switch (response.ResponseMessage.ReplyCode)
            {
                case WU.WesternUnionReplyCode.SUCCESS:
                    var transferDetail = response.TransferDetail;
                    WU.WesternUnionService.Shared.TransferDetails = response;
                    // Routing example: a tap in the pink list on a Completed transfer opens the
                    // sender details page and clears the flag; the same tap on any other status
                    // opens the pre-release view and leaves the flag set; without the flag only
                    // Available transfers open a page, and any other status only stores the
                    // details.
                    if (WU.WesternUnionService.Shared.PreReleaseSearchRequest && transferDetail.CurrentStatus == WU.TransferStatus.Completed)
                    {
                        WU.WesternUnionService.Shared.PreReleaseSearchRequest = false;
                        var displayList = new SenderTransferDetailsPage(new WU.MoneyTransfer() { MTCN = transferDetail.MTCN, MessageText = transferDetail.MessageText });
                        this.Navigation.PushAsync(displayList);
                    }
                    else if (WU.WesternUnionService.Shared.PreReleaseSearchRequest)
                    {
                        var displayList = new WesternUnionTransferDetailPreReleaseView(WU.WesternUnionService.Shared.TransferDetails.TransferDetail.MTCN);
                        this.Navigation.PushAsync(displayList);
                    }
                    else if (response.TransferDetail.CurrentStatus == WU.TransferStatus.Available)
                    {
                        // NONE gives the plain pickup label and any other fee-waiver state gives
                        // the promo label; the text is set in WesternUnionData before the detail
                        // view is pushed.
                        if (response.TransferDetail.FeeWaiverOnbCodeState == WU.DotNetClass.Params.FeeWaiverOnbCodeState.NONE)
                            WesternUnionData.PrimaryButtonText = AppResources.WUPrimaryTransferActionTextPickup;
                        else
                            WesternUnionData.PrimaryButtonText = AppResources.WUPrimaryTransferActionTextPickupOTBPPromo;
                        var displayList = new WesternUnionTransferDetailView(WU.WesternUnionService.Shared.TransferDetails.TransferDetail.MTCN, WU.WesternUnionService.Shared.TransferDetails.TransferDetail.MessageText);
                        this.Navigation.PushAsync(displayList);
                    }
                    break;
                case WU.WesternUnionReplyCode.EC:
                case WU.WesternUnionReplyCode.EE:
                case WU.WesternUnionReplyCode.F:
                case WU.WesternUnionReplyCode.WUError:
                case WU.WesternUnionReplyCode.W:
                    // These codes only raise a long platform alert through IMessage; no navigation
                    // happens and the page stays as it was.
                    DependencyService.Get<IMessage>().LongAlert(response.ResponseMessage.ReplyText);
                    break;
            }
        }
        private void ListView_Refreshing(object sender, EventArgs e)
        {
            ((ListView)sender).IsRefreshing = false;
        }

        private void ListView_ItemAppearing(object sender, ItemVisibilityEventArgs e)
        {
            if (e.Item == null)
                return;
        }

        private void ListView_ItemDisappearing(object sender, ItemVisibilityEventArgs e)
        {
            if (e.Item == null)
                return;
        }
        #region Interfaces
        /// <summary>
        /// All three general-error callbacks end in the same retry state.
        /// </summary>
        public void OnApiGeneralError(Api<WU.WesternUnionProfileResponse> message, WU.WesternUnionProfileResponse response) {
            ShowTryAgain();
        }
        public void OnApiGeneralError(Api<WU.WesternUnionSearchResponse> message, WU.WesternUnionSearchResponse response) {
            ShowTryAgain();
        }
        public void OnApiGeneralError(Api<WU.MoneyTransferResponse> message, WU.MoneyTransferResponse response)
        {
            ShowTryAgain();
        }

        /// <summary>
        /// Shows the retry button and hides the loading container; nothing here hides the button
        /// again.
        /// </summary>
        internal void ShowTryAgain() {
            BtnTryAgain.IsVisible = true;
            StopLoading();
        }

        private async void TryAgain_Clicked(object sender, EventArgs e)
        {
            // With no stored profile the flow restarts from the profile fetch, whose success
            // starts the search itself.
            if (WU.WesternUnionService.Shared.ConsumerProfile == null)
            {
                await WU.WesternUnionService.Shared.GetConsumer(this);
                return;
            }
            WU.WesternUnionSearchRequest searchReq = new WU.WesternUnionSearchRequest();
            searchReq.MTCN = "";
            searchReq.SearchType = "ALL";
            searchReq.ConsumerId = WU.WesternUnionService.Shared.ConsumerProfile.Info.Consumer.ConsumerId;
            // The retry search covers only the last six months, unlike the first search, which
            // starts at the join date.
            searchReq.StartDate = DateTime.Now.AddMonths(-6).ToString();
            searchReq.EndDate = DateTime.Now.ToString();
            WU.WesternUnionService.Shared.SearchTransfers(searchReq, this);
        }

        /// <summary>
        /// Only hides the loading container; the shimmer animations started in OnAppearing are not
        /// stopped here.
        /// </summary>
        public void StopLoading() {
            conLoadingIndicator.IsVisible = false;
        }
        #endregion
    }
}
