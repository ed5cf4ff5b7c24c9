/*
 * Runs the bill pay landing page, which loads payees, sets a personalised title and pages through
 * payment history. Construction sets GoHome, hooks the title button to an add-payee popup, starts
 * with an empty account collection, asks PayeeService for payees and sends its replies to
 * GetBillPaymentPayeeData. Each time the page appears it requests consumer information for the
 * logged-in party and attaches the title handlers. OnDisappearing detaches them again, so repeated
 * visits do not stack them on the shared ConsumerService instance. Scrolling to the last history
 * item or pulling to refresh calls LoadBillTransactions for a date window. The results go to
 * GetBillPaymentAllData, which runs on the main thread.
 */
using System;
using System.Collections.Generic;

using Bank.Online.Accounts;
using Bank.Online.Payments;
using RalreLia.AccountDetailsNew;
using RalreLia.AccountDetailsNew.Alerts;
using RalreLia.AccountDetailsNew.Summary;

using RalreLia.AccountsOverview;
using RalreLia.Controls;
using RalreLia.Helpers;
using RalreLia.Interfaces;
using RalreLia.Per;
using RalreLia.Resources.Controls;
using RalreLia.SelectionRows;
using RalreLia.Services;
using RalreLia.User;
using RalreLia.Utilities;
using Xamarin.Forms;
using Rg.Plugins.Popup.Extensions;

namespace RalreLia.BillPay
{
    public partial class BillPayPage : BaseMainPage, IApiGeneralError<PaymentProfileResponse>, IApiGeneralError<PaymentSearchResponse>, ILoadingSpinner
    {
        public BillPayPage()
        {
            this.GoHome = true;
            Init();
        }

        private void Init()
        {
            SytadorTitleBarView.TitleButton.BlockingClicked += TitleButton_BlockingClicked;
            _bankAccounts = new BankAccountCollection(new BankAccountSummary[] {}, DateTime.Now);
            var serviceWorker = PayeeService.Instance;
            // Only one result is requested (MaxResult 1). The lambda below just passes the
            // service's message and response on to GetBillPaymentPayeeData.
            serviceWorker.GetPayees(new PayeeSearchRequest() { MaxResult = 1 });
            serviceWorker.Message += (message, response) =>
            {
                GetBillPaymentPayeeData(message, response);
            };

            GeneratePageContents();
            	
        }

        private void TitleButton_BlockingClicked(object sender, EventArgs e)
        {
            var popup = new AddBillPayPayeeDialog();
            Navigation.PushPopupAsync(popup, false);
            popup.Accepted += (o, ex) =>
            {
                if (ex.ReturnedForm)
                {
                    // The selection page opens only when the popup reports ReturnedForm. It
                    // receives the popup itself and the payee name the popup holds.
                    Navigation.PushAsync(new PayeeSelectionPage("Bill Pay Test", ex.Popup, ex.Popup.PayeeName));

                }


            };
        }

        private void GetBillPaymentPayeeData(Api<PayeeSearchResponse> message, PayeeSearchResponse response)
        {
            // The check and the follow-up run through Device.BeginInvokeOnMainThread, which queues
            // them on the UI thread so later UI changes are allowed.
            Device.BeginInvokeOnMainThread(() =>
            {
                // A failed call or a missing data page is logged to analytics and stops here, so
                // CheckForPayees never receives null.
                if (!response.Success || response.DataPage == null)
                {
                    Analytics.Instance.Track("Pay Page Failed API");
                    return;
                }

                CheckForPayees(response.DataPage);
            });
        }

        internal void CheckForPayees(PayeeCollection payees)
        {
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            GoHome = true;


            var serviceWorker = ConsumerService.Instance;
            // PartyID comes from the cached login result, so this page expects a completed login
            // before it appears.
            serviceWorker.GetInfo(new Per.GetConsumerInformationRequest() { PartyID = Helpers.GlobalCache.Instance.LoginResult.ID });
            // These handlers are removed in OnDisappearing. Removing a method group works because
            // delegates with the same target and method compare equal.
            serviceWorker.OnApiGeneralError += OnApiGeneralError;
            serviceWorker.Message += GetConsumer;
            LoadData();
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            var serviceWorker = ConsumerService.Instance;
            serviceWorker.OnApiGeneralError -= OnApiGeneralError;
            serviceWorker.Message -= GetConsumer;
        }

        internal void GetConsumer(Api<PaymentProfileResponse> message, PaymentProfileResponse response)
        {
            // An unsuccessful response leaves the title as it was.
            if (response.Success)
            {
                Device.BeginInvokeOnMainThread(() =>
                {
                    // The title can be set only when this page's Content is a SytadorPage.
                    var status = this.Content as SytadorPage;
                    if (status != null)
                    {
                        // Order of preference: the first name when both names are present, then
                        // the business name, then a generic title. For example, FirstName "Ana"
                        // with LastName "Lee" gives "Ana's Bill Pay"; the last name is only
                        // checked, never shown.
                        if (!string.IsNullOrWhiteSpace(response.FirstName)
                            && !string.IsNullOrWhiteSpace(response.LastName))
                        {
                            status.SytadorTitleBarView.Title = response.FirstName + "'s Bill Pay";
                            return;
                        }
                        else if (!string.IsNullOrWhiteSpace(response.BusinessName))
                        {
                            status.SytadorTitleBarView.Title = response.BusinessName + "'s Bill Pay";
                            return;
                        }
                    }
                    // Reached when no usable name was found, or when Content was not a
                    // SytadorPage. In the second case nothing is changed.
                    if (status == null)
                    {
                        return;
                    }
                    // Any value other than true, including false, gives "Your Bill Pay".
                    if (Helpers.GlobalCache.Instance.LoginResult.IsBusiness == true)
                    {
                        status.SytadorTitleBarView.Title = "Business Bill Pay";
                    }
                    else
                    {
                        status.SytadorTitleBarView.Title = "Your Bill Pay";
                    }
                });
            }
        }

        internal void GetBillPaymentAllData(Api<PaymentSearchResponse> message, PaymentSearchResponse response)
        {
            Device.BeginInvokeOnMainThread(() =>
            {
                // The spinner stops before the success check, so it also stops when the call
                // fails.
                StopLoading();

                if (!response.Success || response.DataPage == null)
                {
                    Analytics.Instance.Track("Pay Page Failed API");
                    ShowTryAgain();
                    return;
                }

                GetSummaryAllData(response.DataPage);
            });
        }
        internal void GetSummaryAllData(PaymentSearchCollection responsePayments)
        {
        }

        private void ListView_ItemAppearing(object sender, ItemVisibilityEventArgs e)
        {
            var items = ((MultiExpandableList)ListObject.ItemsSource);

            // The next page loads only when the list is not empty, the item now showing is the
            // last one and no refresh is running. This stops a refresh and a page load from
            // overlapping.
            if (items.Count > 0 && e.Item == items[items.Count - 1] && !ListObject.IsRefreshing)
            {

                ListObject.Footer = loadingMore;
                ListObject.FooterTemplate = new DataTemplate(typeof(SytadorLoading));

                // The search window ends at the header's StartDate and starts 100 days before its
                // EndDate. The load goes from the day before the last item's StartDate back to
                // that start. For example, if the last item starts on day D, the load covers D-1
                // back to EndDate-100.
                latestSearchEndDate = TimelineHeader.StartDate;
                latestSearchStartDate = TimelineHeader.EndDate.AddDays(-100);
                paymenth.LoadBillTransactions(((AccountTransactionModel)items[items.Count - 1]).StartDate.AddDays(-1), latestSearchStartDate);
                // Removing the handler before adding it keeps exactly one subscription, however
                // often this runs. Without it, each response would be handled several times.
                paymenth.Message -= GetBillPaymentAllData;
                paymenth.Message += GetBillPaymentAllData;

            }
        }
        private void ListView_ItemDisappearing(object sender, ItemVisibilityEventArgs e)
        {
        }
        private void ListView_Refreshing(object sender, EventArgs e)
        {
            // A refresh reloads from 32 days after the header's EndDate back to 90 days before it.
            // That is a span of 122 days around EndDate.
            latestSearchEndDate = TimelineHeader.StartDate;
            latestSearchStartDate = TimelineHeader.EndDate.AddDays(-90);

            paymenth.LoadBillTransactions(TimelineHeader.EndDate.AddDays(32), latestSearchStartDate);
            paymenth.Message -= GetBillPaymentAllData;
            paymenth.Message += GetBillPaymentAllData;
        }

        /// <summary>
        /// Implements IApiGeneralError for consumer-profile calls by logging the status, message
        /// and error type. The second overload below does the same for payment-search calls.
        /// </summary>
        public void OnApiGeneralError(Api<PaymentProfileResponse> message, PaymentProfileResponse response)
        {
            Analytics.Instance.Track("API Error Get Consumer", new Dictionary<string, string> {
                { "API", "Get ConsumerBilPay" },
                { "ResultStatus", response.ResultStatus.ToString()},
                { "Message", response.Message},
                { "ErrorType", response.ErrorType}
            });
        }

        public void OnApiGeneralError(Api<PaymentSearchResponse> message, PaymentSearchResponse response)
        {
            Analytics.Instance.Track("API Error Get Bill Pay All", new Dictionary<string, string> {
                { "API", "Get Acount Summery" },
                { "ResultStatus", response.ResultStatus.ToString()},
                { "Message", response.Message},
                { "ErrorType", response.ErrorType}
            });
        }

        internal void ShowTryAgain()
        {
        }

        private void TryAgain_Clicked(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Part of ILoadingSpinner. Clearing IsRunning stops the loading indicator.
        /// </summary>
        public void StopLoading()
        {
            SytadorLoadingInfo.IsRunning = false;
        }


        private void OnLogout(object sender)
        {
        }

        private void History_Clicked(object sender, EventArgs e)
        {
        }
    }
}
