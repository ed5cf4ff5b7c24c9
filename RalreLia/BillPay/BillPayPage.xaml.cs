// The Bill Pay view (the first commit's page is of another version): the payees, the scheduled and past payments; the terms are accepted once first.
using System;
using System.Linq;
using Bank.Online.Payments;
using RalreLia.Helpers;
using Rg.Plugins.Popup.Extensions;
using Xamarin.Forms;

namespace RalreLia.BillPay
{
    public partial class BillPayPage : BaseMainPage
    {
        /// <summary>
        /// Built with this page, the client makes each data load below, and each load reports
        /// through a callback taking a message and a response.
        /// </summary>
        readonly BillPayClient client;
        /// <summary>
        /// Records that the terms page has been pushed, so the next appearance with a profile that
        /// is still not enrolled pops this page instead of pushing the terms again.
        /// </summary>
        bool termsShown;

        public BillPayPage()
        {
            InitializeComponent();
            client = new BillPayClient(this);
            PayeeList.ItemTemplate = new DataTemplate(() =>
            {
                var cell = new TextCell();
                cell.SetBinding(TextCell.TextProperty, nameof(Payee.NicknameOrName));
                cell.SetBinding(TextCell.DetailProperty, nameof(Payee.AccountNumber));
                return cell;
            });
            BillsPayList.GroupDisplayBinding = new Binding(nameof(GroupedBillPaymentsModel.Header));
            BillsPayList.ItemTemplate = new DataTemplate(() =>
            {
                var cell = new TextCell();
                cell.SetBinding(TextCell.TextProperty, nameof(BillPaymentsModel.Text));
                cell.SetBinding(TextCell.DetailProperty, nameof(BillPaymentsModel.Detail));
                return cell;
            });
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            SytadorLoadingInfo.IsRunning = true;
            client.GetPaymentProfile((m, r) =>
            {
                // Trace: on a first visit while not enrolled, the terms page is pushed and
                // termsShown becomes true; returning while still not enrolled pops the page;
                // enrolled on any visit loads the data; a null Profile counts as not enrolled.
                if (r.Profile?.IsEnrolled == true) { LoadData(); return; }
                if (termsShown) { Navigation.PopAsync(); return; }
                termsShown = true;
                Navigation.PushAsync(new BillPayTermsPage());
            });
        }

        public void LoadData()
        {
            // Payees and payments load independently, and only the payment callback stops the
            // loading indicator, so it can stop before the payees arrive.
            client.LoadPayees((m, r) => PayeeList.ItemsSource = r.Payees);
            client.LoadPayments(new PaymentSearchRequest(), (m, r) =>
            {
                StopLoading();
                var rows = new PaymentSearchCollection(r.Payments.Select(BillPaymentsModel.From));
                BillsPayList.ItemsSource = new BillPaymentsViewModel(rows).GroupedPayment;
                // Example: three payments, one with ScheduledPayment true, give the title "1
                // scheduled, 2 past payments".
                SytadorTitle.Text = $"{rows.Count(p => p.ScheduledPayment)} scheduled, {rows.Count(p => !p.ScheduledPayment)} past payments";
            });
        }

        public void StopLoading() => SytadorLoadingInfo.IsRunning = false;

        void TitleButton_BlockingClicked(object sender, EventArgs e)
        {
            var popup = new AddBillPayPayeeDialog();
            Navigation.PushPopupAsync(popup, false);
            // The reload runs only when the popup reports ReturnedForm.
            popup.Accepted += (o, ex) =>
            {
                if (ex.ReturnedForm) LoadData();
            };
        }

        void Pay_Clicked(object sender, EventArgs e) => Navigation.PushAsync(new PaymentModalPage());

        void Payee_Tapped(object sender, ItemTappedEventArgs e)
        {
            // Taps on anything but a Payee are ignored; a payee tap opens the payment page preset
            // with that payee's Id.
            if (!(e.Item is Payee payee)) return;
            var page = new PaymentModalPage();
            page.SetPayee(payee.Id);
            Navigation.PushAsync(page);
        }

        void Payment_Tapped(object sender, ItemTappedEventArgs e)
        {
            // Rows with a non-null GroupingValue are ignored, so only other payment rows open the
            // detail page.
            if (!(e.Item is BillPaymentsModel payment) || payment.GroupingValue != null) return;
            var page = new BillPayDetailPage(payment);
            page.PaymentCanceled += (o, ex) => Navigation.PushPopupAsync(new RalreLia.Controls.SytadorDialogPage(ex.Message));   // as the first commit's detail page tells it
            Navigation.PushAsync(page);
        }
    }
}
