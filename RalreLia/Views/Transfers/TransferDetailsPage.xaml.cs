// A scheduled transfer's details (the first commit's TransferDetailPage is of another version): its accounts, amount, frequency and end, the next dates, and its update and cancel.
using System;
using System.Globalization;
using System.Linq;
using Bank.Online.Scheduling;
using Bank.Online.Transfer;
using RalreLia.SharedUIComponents.Controls;
using RalreLia.Transfers;
using Xamarin.Forms;

namespace RalreLia.Views.Transfers
{
    public partial class TransferDetailsPage : ContentPage
    {
        readonly string id;
        bool once;

        public TransferDetailsPage(string id)
        {
            InitializeComponent();
            this.id = id;
            Load();
        }

        async void Load() => await new TransferClient(this).GetTransferSchedule(new TransferScheduleRequest { Id = id }, null, true, (m, r) => Show(r));

        void Show(TransferScheduleResponse r)
        {
            var s = r.Schedule;
            once = (DateFrequency)s.Frequency == DateFrequency.Once;
            TransferType.Text = once ? "One-Time Transfer" : "Recurring Transfer";
            string ends = once ? null : s.MaxOccurrences != null ? "After " + s.MaxOccurrences + " transfers (" + (s.ProcessedOccurrences ?? 0) + " made)" : s.Thru != null ? "On " + s.Thru.Value.ToString("MM/dd/yyyy") : "When cancelled";
            Details.Children.Clear();
            foreach (var (label, value) in new[] { ("From", s.FromAccount?.Nickname + " ..." + s.FromAccount?.Mask), ("To", s.ToAccount?.Nickname + " ..." + s.ToAccount?.Mask),
                ("Amount", NumberFormatter.FormatCurrency(s.Amount)), ("Frequency", s.Frequency.ToString()), ("Next date", s.From?.ToString("MM/dd/yyyy")), ("Ends", ends), ("Memo", s.Memo) })
                if (!string.IsNullOrEmpty(value)) Details.Children.Add(new Label { Text = label + ": " + value });
            UpcomingList.ItemsSource = r.Future?.Select(f => f.ScheduledFor?.ToString("MM/dd/yyyy") + "  " + NumberFormatter.FormatCurrency(f.Amount ?? s.Amount)).ToList();
            HistoryLabel.Text = r.History?.Count > 0 ? r.History.Count + " made so far" : "None made yet";
        }

        async void Update_Clicked(object sender, EventArgs e)
        {
            var request = new TransferUpdateRequest { Id = id, Memo = string.IsNullOrEmpty(MemoEntry.Text) ? null : MemoEntry.Text };
            if (!string.IsNullOrWhiteSpace(AmountEntry.Text))
            {
                if (!decimal.TryParse(AmountEntry.Text.Replace("$", "").Replace(",", ""), NumberStyles.Number, CultureInfo.InvariantCulture, out var a)) { await DisplayAlert("Transfer", "Enter a valid amount.", "OK"); return; }
                request.Amount = a;
            }
            if (!string.IsNullOrWhiteSpace(DateEntry.Text))
            {
                if (!DateTime.TryParseExact(DateEntry.Text.Trim(), "MM/dd/yyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out var d)) { await DisplayAlert("Transfer", "Enter the date as MM/dd/yyyy.", "OK"); return; }
                request.ScheduledFor = d;
            }
            await new TransferClient(this).UpdateTransferSchedule(request, async (m, r) =>
            {
                AmountEntry.Text = DateEntry.Text = MemoEntry.Text = null;
                Load();
                await DisplayAlert("Transfer", "Your scheduled transfer is updated.", "OK");
            });
        }

        async void Cancel_Clicked(object sender, EventArgs e)
        {
            if (!await DisplayAlert("Cancel Transfer", "Do you want to cancel this scheduled transfer?", "Yes", "No")) return;
            await new TransferClient(this).CancelTransferSchedule(new TransferCancelRequest { Id = id }, true, async (m, r) =>
            {
                await DisplayAlert("Transfer", once ? "Your one-time scheduled transfer is cancelled." : "Your recurring scheduled transfer is cancelled.", "OK");
                await Navigation.PopAsync();
            });
        }
    }
}
