// A payment's details (the first commit's page is of another version), read from the server; a scheduled payment can be cancelled through the cancel dialog.
using System;
using System.Linq;
using Bank.Online.Scheduling;
using Rg.Plugins.Popup.Extensions;
using Xamarin.Forms;

namespace RalreLia.BillPay
{
    public partial class BillPayDetailPage : ContentPage
    {
        public event CancelBillPayDelegate PaymentCanceled;
        readonly BillPaymentsModel selected;

        public BillPayDetailPage(BillPaymentsModel selected)
        {
            InitializeComponent();
            this.selected = selected;
            new BillPayClient(this).LoadPayment(selected.PaymentId, (m, r) =>
            {
                var s = r.Schedule;
                PayeeText.Text = s.Payee?.NicknameOrName + " (" + s.Payee?.Name + ", " + s.Payee?.AccountNumber + ")";
                AmountText.Text = "Amount: " + s.Amount.FormatToCurrency();
                SendOnText.Text = "Send on: " + s.From?.ToString("MM/dd/yyyy");
                DeliverByText.Text = PaymentResources.DeliverBy + ": " + r.Occurrence?.DeliverBy?.ToString("MM/dd/yyyy");
                AccountText.Text = "From: " + s.FromAccount?.Nickname + " x" + s.FromAccount?.Mask;
                MemoText.Text = string.IsNullOrEmpty(s.Memo) ? null : "Memo: " + s.Memo;
                StatusText.Text = "Status: " + (s.State?.Value == TaskScheduleState.Active ? "Scheduled" : s.State?.Value == TaskScheduleState.Completed ? "Paid" : s.State?.Value.ToString());
                HistoryText.Text = r.History?.Count > 0 ? $"{r.History.Count} earlier payment(s) to this payee, last {r.History.Max(h => h.Amount).FormatToCurrency()}" : null;
                FooterButton.IsVisible = s.State?.Value == TaskScheduleState.Active;
            });
        }

        async void FooterButton_Clicked(object sender, EventArgs e)
        {
            string message = "Are you sure you would like to cancel this payment?" + "\r\n" + "\r\n" + AmountText.Text + "\r\n" + DeliverByText.Text;
            var dialog = new BillPayCancelDialogPage(message, selected);
            MessagingCenter.Unsubscribe<string>(this, "OnDialogAccepted");   // an earlier dialog's, closed with Don't Cancel
            MessagingCenter.Subscribe<string>(this, "OnDialogAccepted", s =>
            {
                MessagingCenter.Unsubscribe<string>(this, "OnDialogAccepted");
                dialog.Exited += async (o, ex) =>   // once the dialog has closed
                {
                    PaymentCanceled?.Invoke(this, new CancelBillPayEventArgs("All right. We've cancelled your payment."));
                    await Navigation.PopAsync();
                };
            });
            await Navigation.PushPopupAsync(dialog);
        }
    }
}
