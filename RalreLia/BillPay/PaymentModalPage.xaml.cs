// The payment form (the first commit's modal is of another version): payee, from account, amount, send-on date after the cut-off, memo; the payment is scheduled on the server.
using System;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using Bank.Online.Accounts;
using Bank.Online.Payments;
using Bank.Online.Scheduling;
using RalreLia.Calendar;
using RalreLia.SelectionRows;
using Xamarin.Forms;

namespace RalreLia.BillPay
{
    public partial class PaymentModalPage : ContentPage, IPayeeSelector
    {
        readonly BillPayClient client;
        readonly PayeeSelectionCell payeeCell;
        Core.Consumer.Calendar.Calendar calendar;
        PayeeCollection payees;
        string nonce;

        public PaymentModalPage(int bankReference = 0)
        {
            InitializeComponent();
            client = new BillPayClient(this);
            AccountID = bankReference;
            payeeCell = new PayeeSelectionCell(PaymentResources.PayeeLabel_Colon, this, AutomationLabelResources.PaymentModalPage_Payee);
            PayeeRow.Children.Add(payeeCell);
            PayeeList.ItemTemplate = Rows(nameof(Payee.NicknameOrName), nameof(Payee.Name));
            AccountList.ItemTemplate = Rows(nameof(BankAccountReference.Nickname), nameof(BankAccountReference.Mask));
            client.LoadPayees((m, r) => { payees = r.Payees; PayeeList.ItemsSource = payees; SetPayee(PayeeId); });
            client.GetSetupOptions((m, r) =>
            {
                nonce = r.Nonce;
                AccountList.ItemsSource = r.FundingAccounts;
                SetFromAccount(r.FundingAccounts.FirstOrDefault(a => a.Reference == AccountID) ?? r.FundingAccounts.FirstOrDefault());
            });
            new CalendarClient(this).GetCalendar((m, r) =>
            {
                calendar = r.Calendar;
                paymentDateButton.Text = calendar.From?.ToString("MM/dd/yyyy");
                CutOffLabel.Text = string.Format(PaymentResources.BlackoutNotice, r.CutOff?.ToString("h:mm tt"));
            });
        }

        public int AccountID { get; private set; }
        public string PayeeId { get; private set; }

        static DataTemplate Rows(string text, string detail) => new DataTemplate(() =>
        {
            var cell = new TextCell();
            cell.SetBinding(TextCell.TextProperty, text);
            cell.SetBinding(TextCell.DetailProperty, detail);
            return cell;
        });

        public Task SelectPayee(object sender) => Task.CompletedTask;

        public void SetPayee(string id)
        {
            PayeeId = id;
            var payee = payees?.FirstOrDefault(p => p.Id == id);
            if (payee != null) payeeCell.SetPayee(payee);
        }

        void SetFromAccount(BankAccountReference account)
        {
            if (account == null) return;
            AccountID = account.Reference;
            FromAccountLabel.Text = "From: " + account.Nickname + " x" + account.Mask;
        }

        void Payee_Tapped(object sender, ItemTappedEventArgs e) => SetPayee((e.Item as Payee)?.Id);

        void Account_Tapped(object sender, ItemTappedEventArgs e) => SetFromAccount(e.Item as BankAccountReference);

        // The form's checks: a payee, an amount above zero, a date that parses and is on or after the first day past the cut-off.
        internal string Validate(out decimal amount, out DateTime date)
        {
            date = DateTime.MinValue;
            if (PayeeId == null) { amount = 0; return PaymentResources.ErrorNoPayee; }
            if (!decimal.TryParse(paymentAmountButton.Text?.Replace("$", string.Empty), NumberStyles.Number, CultureInfo.InvariantCulture, out amount) || amount <= 0) return AppResources.SendMoneySendAmountInvalidText;
            if (!DateTime.TryParseExact(paymentDateButton.Text?.Trim(), new[] { "MM/dd/yyyy", "M/d/yyyy" }, CultureInfo.InvariantCulture, DateTimeStyles.None, out date)) return PaymentResources.ErrorDate;
            if (calendar?.From != null && (date < calendar.From.Value.Date || !calendar.EligibleWeekdays.Contains(date.DayOfWeek) || calendar.Holidays.IsHoliday(date))) return PaymentResources.ErrorInvalidDate + " " + PaymentResources.PastCutOff;
            if (AccountID == 0) return PaymentResources.ErrorFundingAccount;
            return null;
        }

        void Next_Clicked(object sender, EventArgs e)
        {
            string error = Validate(out decimal amount, out DateTime date);
            ErrorText.Text = error;
            ErrorText.IsVisible = error != null;
            if (error == PaymentResources.ErrorNoPayee) payeeCell.SetError("Alert_Icon", error);
            if (error != null) return;
            payeeCell.ClearError();
            var setup = new PaymentSetupRequest
            {
                Nonce = nonce, FundingAccount = AccountID.ToString(), Payee = PayeeId, Amount = amount, Memo = MemoEntry.Text,
                Schedule = new TaskScheduleRequest { From = date, Frequency = DateFrequency.Once },
            };
            client.SchedulePayment(setup, async (m, r) =>
            {
                await DisplayAlert(PaymentResources.PaymentSubmitted, $"{amount.FormatToCurrency()} {date:MM/dd/yyyy} ({r.Confirmation})", "OK");
                await Navigation.PopAsync();
            });
        }
    }
}
