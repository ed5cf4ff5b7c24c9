// The transfer form (the first commit's TransferModelPage is of another version), over the first commit's selection rows: from and to accounts, amount, date, frequency and end, memo.
using System;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using Bank.Online.Accounts;
using Bank.Online.Scheduling;
using Bank.Online.Transfer;
using RalreLia.Calendar;
using RalreLia.Calendar.Views;
using RalreLia.SelectionRows;
using RalreLia.SharedUIComponents.Controls;
using RalreLia.Transfers;
using Syncfusion.SfCalendar.XForms;
using Xamarin.Forms;

namespace RalreLia.Views.Transfers
{
    public partial class TransferFormPage : ContentPage, IAccountSelector, IAmountSelector, IDateSelector, IFrequencySelector, ITextSelector
    {
        const string ErrorIcon = "Alert_Icon";
        readonly AccountSelectionCell fromRow, toRow;
        readonly NumberInputCell amountRow;
        readonly DateSelectionCell dateRow;
        readonly FrequencySelectionCell frequencyRow;
        TransferSetupOptions options;
        BankAccountReference from, to;
        DateFrequency frequency = DateFrequency.Once;
        DateTime firstDay = DateTime.Today;
        string memo;
        bool loaded;

        public TransferFormPage()
        {
            InitializeComponent();
            Rows.Children.Add(fromRow = new AccountSelectionCell("From", this) { AutomationId = "FromAccount" });
            Rows.Children.Add(toRow = new AccountSelectionCell("To", this) { AutomationId = "ToAccount" });
            Rows.Children.Add(amountRow = new NumberInputCell("Amount", "$0.00", this, automationId: "AmountRow"));
            Rows.Children.Add(dateRow = new DateSelectionCell("Date", DateTime.Today.ToString("MM/dd/yyyy"), this, automationId: "TransferDate"));
            Rows.Children.Add(frequencyRow = new FrequencySelectionCell("Frequency", DateFrequency.Once.ToString(), this, "Frequency"));
            MemoRow.Children.Add(new MemoInputCell("Memo", this, "MemoRow"));
            dateRow.SetDate(DateTime.Today);
        }

        // The accounts and the bank calendar come from the server when the form first shows.
        protected override async void OnAppearing()
        {
            base.OnAppearing();
            if (loaded) return;
            loaded = true;
            await new TransferClient(this).GetTransferSetupOptions(true, (m, r) => options = r);
            await new CalendarClient(this).GetCalendar((m, r) =>
            {
                firstDay = r.Calendar?.From ?? DateTime.Today;
                CutOffLabel.Text = "Today's cut-off: " + r.CutOff?.ToString("h:mm tt", CultureInfo.InvariantCulture) + ". A transfer dated today is made now; a later one runs on a business day from " + firstDay.ToString("MM/dd/yyyy") + ".";
            });
        }

        public Task SelectAccount(object sender)
        {
            var row = (AccountSelectionCell)sender;
            var accounts = (row == fromRow ? options?.Sources : options?.Destinations) ?? new BankAccountReferenceCollection();
            return Navigation.PushAsync(new SelectionListPage(row == fromRow ? "Transfer From" : "Transfer To",
                accounts.Select(a => (a.Nickname + " ..." + a.Mask, NumberFormatter.FormatCurrency(a.Balance?.Limit ?? 0m) + " available", (object)a)), chosen =>
                {
                    var account = (BankAccountReference)chosen;
                    if (row == fromRow) from = account; else to = account;
                    row.SetBankAccount(account);
                }));
        }

        public Task SelectFrequency(object sender) => Navigation.PushAsync(new SelectionListPage("Frequency",
            Enum.GetValues<DateFrequency>().Select(f => (f.ToString(), (string)null, (object)f)), chosen =>
            {
                frequency = (DateFrequency)chosen;
                frequencyRow.Text = frequency.ToString();
                EndSection.IsVisible = frequency != DateFrequency.Once;
                if (EndSection.IsVisible && !(Date() >= firstDay)) dateRow.SetDate(firstDay);
            }));

        // The bank calendar: the days before the first open day, weekends and holidays cannot be chosen.
        public Task SelectDate(object sender)
        {
            var date = Date();
            var page = new DateSelectionPage(date >= firstDay ? date.Value : firstDay, firstDay, "Accept");
            page.Accepted += async (o, e) =>
            {
                if (e.Date != null) { dateRow.SetDate(e.Date.Value); dateRow.ClearError(); }
                page.CloseUp();
                await Navigation.PopModalAsync();
            };
            return Navigation.PushModalAsync(page);
        }

        public DateTime MinDate => firstDay;
        public DateTime MaxInclusiveDate => DateTime.Today.AddYears(1);
        public EventCollection EventCalendar() => null;
        public void OnCompleted() { }
        public void OnCompleted(object sender) { }
        public void OnTextChanged(object sender, string text) => memo = text;

        DateTime? Date() => ParseDate(dateRow.Children.OfType<Entry>().First().Text);

        static DateTime? ParseDate(string text) => DateTime.TryParseExact(text?.Trim(), "MM/dd/yyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out var d) ? d : (DateTime?)null;

        static decimal? ParseAmount(string text) => decimal.TryParse(text?.Replace("$", "").Replace(",", ""), NumberStyles.Number, CultureInfo.InvariantCulture, out var a) ? a : (decimal?)null;

        // The rows must be filled before the transfer is verified; the server rules the rest (same account, available balance, business days).
        async void Verify_Clicked(object sender, EventArgs e)
        {
            decimal? amount = ParseAmount(amountRow.Children.OfType<Entry>().First().Text);
            DateTime? date = Date(), end = ParseDate(EndDateEntry.Text);
            int? times = int.TryParse(OccurrencesEntry.Text, out int n) ? n : (int?)null;
            bool repeats = frequency != DateFrequency.Once, ok = true;
            foreach (var row in new IValidate[] { fromRow, toRow, amountRow, dateRow }) row.ClearError();
            EndError.IsVisible = false;
            if (from == null) { fromRow.SetError(ErrorIcon, "Select an account to transfer from."); ok = false; }
            if (to == null) { toRow.SetError(ErrorIcon, "Select an account to transfer to."); ok = false; }
            if (!(amount > 0)) { amountRow.SetError(ErrorIcon, "Enter an amount greater than zero."); ok = false; }
            if (date == null || date < DateTime.Today) { dateRow.SetError(ErrorIcon, "Enter a date from today as MM/dd/yyyy."); ok = false; }
            if (repeats && (!string.IsNullOrWhiteSpace(OccurrencesEntry.Text) && !(times > 0) || !string.IsNullOrWhiteSpace(EndDateEntry.Text) && !(end > date)))
            {
                EndError.Text = "Enter a number of transfers, or an end date after the first transfer.";
                EndError.IsVisible = true;
                ok = false;
            }
            if (!ok) return;
            var request = new TransferSetupRequest
            {
                Nonce = options?.Nonce, FromAccount = from.Reference.ToString(), ToAccount = to.Reference.ToString(), Amount = amount, Memo = memo,
                Schedule = date == DateTime.Today && !repeats ? null : new TaskScheduleRequest { From = date, Frequency = frequency, MaxOccurrences = repeats ? times : null, Thru = repeats ? end : null },
            };
            string when = request.Schedule == null ? "Today (now)" : date.Value.ToString("MM/dd/yyyy");
            string ends = !repeats ? null : times != null ? "After " + times + " transfers" : end != null ? "On " + end.Value.ToString("MM/dd/yyyy") : "When cancelled";
            await Navigation.PushAsync(new TransferVerifyPage(request, new[]
            {
                ("From", from.Nickname + " ..." + from.Mask), ("To", to.Nickname + " ..." + to.Mask), ("Amount", NumberFormatter.FormatCurrency(amount.Value)),
                ("Date", when), ("Frequency", frequency.ToString()), ("Ends", ends), ("Memo", memo),
            }));
        }
    }
}
