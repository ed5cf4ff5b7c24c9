/*
 * Shows a paged list of the user's payments. OnNavigatedTo loads a page of results and
 * LoadMoreItemsCommand appends further pages. Both use one shared search criteria object, with
 * Offset set to the number of rows already shown. Each payment is mapped to a PaymentHistory row
 * on a background task, and the row is added to the bound collection on the main thread. Tapping a
 * row opens the details page modally and keeps its refresh result. Destroy publishes that result
 * so the home page can decide whether to reload.
 */
using System;
using System.Collections.ObjectModel;
using Prism.Events;
using Prism.Navigation;
using RalreLia.Interfaces;
using RalreLia.SendMoney.Models;
using RalreLia.SendMoney.Services;
using RalreLia.SendMoney.Messages;
using RalreLia.ViewModels;
using Xamarin.CommunityToolkit.ObjectModel;
using System.Threading.Tasks;
using Xamarin.CommunityToolkit.Helpers;
using Syncfusion.ListView.XForms;
using Core.Consumer.P2P.ActionWizards;
using Core.Consumer.P2P.Payments;
using IP2PActionAnomaly = Core.Consumer.P2P.IP2PActionAnomaly;
using System.Net.Http;
using RalreLia.Services.Exceptions;
using Xamarin.Forms;
using RalreLia.SendMoney.Views;

namespace RalreLia.SendMoney.ViewModels
{
    public partial class SendMoneyPaymentHistoryViewModel : ViewModelBase
    {
        private ObservableCollection<PaymentHistory> paymentHistories;        
        private object selectedItem;        
        private bool noPaymentsStackIsVisible;        
        private readonly AsyncCommand<ItemSelectionChangedEventArgs> itemTapCommand;
        /// <summary>
        /// Reused for every request; Offset and Max are overwritten before each call.
        /// </summary>
        private readonly P2PPaymentSearchCriteria search;
        /// <summary>
        /// Page size requested per call: 20 rows.
        /// </summary>
        private readonly int max;
        /// <summary>
        /// Becomes true when the server reports no further pages.
        /// </summary>
        private bool end;
        public string ContactId;
        readonly SendMoneyClient client;
        /// <summary>
        /// Load-more requests run only while this is true.
        /// </summary>
        bool loadMore;
        /// <summary>
        /// Reported to the home page in Destroy; holds the refresh result from the last details
        /// page opened.
        /// </summary>
        bool passRefeshToCallerOnClose;
        readonly AsyncCommand<object> loadMoreItemsCommand;

        public ObservableCollection<PaymentHistory> PaymentHistories { get => paymentHistories; set => SetProperty(ref paymentHistories, value); }        
        public object SelectedItem { set => SetProperty(ref selectedItem, value); }
        public bool NoPaymentsStackIsVisible { get => noPaymentsStackIsVisible; set => SetProperty(ref noPaymentsStackIsVisible, value); }
        /// <summary>
        /// Always the inverse of NoPaymentsStackIsVisible, so the list and the empty-state panel
        /// are never shown together.
        /// </summary>
        public bool ListViewIsVisible { get => noPaymentsStackIsVisible == false; }

        public AsyncCommand<ItemSelectionChangedEventArgs> ItemTapCommand => this.itemTapCommand;
        public AsyncCommand<object> LoadMoreItemsCommand => this.loadMoreItemsCommand;

        public SendMoneyPaymentHistoryViewModel(INavigationService navigationService, IEventAggregator eventAggregator) : base(navigationService)
        {
            this.itemTapCommand = new AsyncCommand<ItemSelectionChangedEventArgs>(async (obj) =>
            {
                // Ignores selection changes that add nothing, such as the one raised when
                // SelectedItem is cleared below.
                if (obj != null && obj.AddedItems.Count > 0)
                {
                    var ph = (PaymentHistory)obj.AddedItems[0];

                    // Reset before opening details, so a stale true from an earlier row does not
                    // survive this navigation.
                    this.passRefeshToCallerOnClose = false;
                    var results = await navigationService.NavigateModalAsync(RalreLia.ViewModels.PageName.SendMoneyPaymentDetailsView, onWorkDone =>
                    {
                        onWorkDone.Add("paymentHistory", ph);
                    });
                    
                    // The details page returns a "refresh" flag, which is kept for Destroy to
                    // report.
                    this.passRefeshToCallerOnClose = (bool)results.Parameters["refresh"];

                    // Clearing the selection lets the same row be tapped again.
                    SelectedItem = null;
                }
            });

            this.loadMoreItemsCommand = new AsyncCommand<object>(async (obj) =>
            {
                if (this.loadMore)
                {
                    this.IsBusy = true;

                    // The fetch and mapping run off the UI thread; rows are marshalled back to the
                    // main thread individually.
                    await Task.Run(async () =>
                    {
                        // Continues after the rows already shown. With 20 rows loaded, Offset
                        // becomes 20 and the request asks for the next 20.
                        this.search.Offset = paymentHistories.Count;
                        this.search.Max = this.max;

                        P2PPaymentPageAnomaly response = await client.GetPayments(search);

                        // The response is either a payment page or an anomaly value; only a page
                        // produces rows.
                        if (response is IP2PPayments p2ppayments)
                        {

                            foreach (IP2PPayment payments in p2ppayments.Payments)
                            {
                                var ph = new PaymentHistory();
                                // Day number without padding, plus the abbreviated month in upper
                                // case, for example "5" and "MAR" in an English culture.
                                ph.DayOfMonth = payments.CreationDate.Value.Day.ToString();
                                ph.ShortMonth = payments.CreationDate.Value.ToString("MMM").ToUpper();

                                ph.NameOrDescription = payments.Direction.ToString();

                                ph.Id = payments.Id;
                                // Received payments lose any "-" sign, so "-$25.00" displays as
                                // "$25.00". Other directions keep the text unchanged.
                                ph.Amount = payments.Direction == Core.Consumer.P2P.Payments.PaymentDirection.Received ? payments.Amount.Formatted.Local.Replace("-", "") : payments.Amount.Formatted.Local;
                                ph.ConfirmationNumber = payments.ConfirmationNumber;
                                // Two-digit month/day/year text.
                                ph.CreateDate = payments.CreationDate.Value.ToString("MM/dd/yy");
                                ph.ExpireDate = payments.ExpirationDate.Value.ToString("MM/dd/yy");
                                ph.Note = payments.Note;
                                ph.Frequency = payments.Frequency.ToString();
                                ph.Status = payments.Status.ToString();
                                ph.Method = payments.Method.ServiceName;

                                // The collection is bound to the list view, so additions are
                                // queued on the main thread.
                                Device.BeginInvokeOnMainThread(() => paymentHistories.Add(ph));

                            }

                            end = false;
                        }
                        else if(response == P2PPaymentPageAnomaly.NotFound)
                        {
                            // A NotFound response means no further pages exist.
                            end = true;
                        }
                        
                    });

                    // Cleared once the task finishes, although queued additions may still be
                    // landing on the main thread.
                    this.IsBusy = false;
                }
            });

            client = new SendMoneyClient(this.PageDialogService);
            noPaymentsStackIsVisible = false;
            this.search = new P2PPaymentSearchCriteria();
            this.max = 20;
            PaymentHistories = new ObservableCollection<PaymentHistory>();
        }

        /// <summary>
        /// Adds nothing to the base initialization; loading happens in OnNavigatedTo.
        /// </summary>
        public override async void Initialize(INavigationParameters parameters)
        {
            base.Initialize(parameters);
        }

        public override async void OnNavigatedTo(INavigationParameters parameters)
        {
            base.OnNavigatedTo(parameters);
            // Offset is 0 on the first visit. When rows already exist, the next page is appended
            // rather than reloading from the start.
            int offset = 0;
            this.IsBusy = true;

            // Each arrival on the page starts with no pending refresh request.
            this.passRefeshToCallerOnClose = false;

            await Task.Run(async () =>
            {
                
                if(paymentHistories.Count > 0)
                {
                    offset = paymentHistories.Count; 
                }
                this.search.Offset = offset;
                search.Max = this.max;
                P2PPaymentPageAnomaly response = await client.GetPayments(search);             
                if (response is IP2PPayments p2ppayments)
                {
                    // An empty page shows the no-payments panel. The flag is never reset here, so
                    // it stays set for this view model.
                    if (p2ppayments.Payments.Count == 0)
                    {
                        NoPaymentsStackIsVisible = true;
                    }
                    // PayNext decides whether more pages remain; a false result marks the list as
                    // ended.
                    end = !p2ppayments.PayNext();
                    // Maps rows the same way as LoadMoreItemsCommand: day and month labels,
                    // direction text, sign-stripped amount for received payments, dates, status
                    // and method name.
                    foreach (IP2PPayment payment1 in p2ppayments.Payments)
                    {
                        var ph = new PaymentHistory();
                        ph.DayOfMonth = payment1.CreationDate.Value.Day.ToString();
                        ph.ShortMonth = payment1.CreationDate.Value.ToString("MMM").ToUpper();
                        
                        ph.NameOrDescription = payment1.Direction.ToString();
                        
                        ph.Id = payment1.Id;
                        ph.Amount = payment1.Direction == Core.Consumer.P2P.Payments.PaymentDirection.Received ? payment1.Amount.Formatted.Local.Replace("-", "") : payment1.Amount.Formatted.Local;
                        ph.ConfirmationNumber = payment1.ConfirmationNumber;
                        ph.CreateDate = payment1.CreationDate.Value.ToString("MM/dd/yy");
                        ph.ExpireDate = payment1.ExpirationDate.Value.ToString("MM/dd/yy");
                        ph.Note = payment1.Note;
                        ph.Frequency = payment1.Frequency.ToString();
                        ph.Status = payment1.Status.ToString();
                        ph.Method = payment1.Method.ServiceName;
                        

                        Device.BeginInvokeOnMainThread(() => paymentHistories.Add(ph));

                    }

                }                

            });
            this.IsBusy = false;
            return;
        }

        public override void Destroy()
        {
            // Tells the home page whether a details page asked for a refresh.
            eventAggregator.GetEvent<RefreshHomePageMessage>().Publish(this.passRefeshToCallerOnClose);
        }
    }
}
