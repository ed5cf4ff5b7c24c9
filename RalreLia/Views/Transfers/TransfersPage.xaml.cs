// The transfers' view (the first commit's list page is of another version): the scheduled transfers and the history, from the first commit's UpcomingTransferViewModel.
using Bank.Online.Scheduling;
using Bank.Online.Transfer;
using RalreLia.Helpers;
using RalreLia.SharedUIComponents.Controls;
using RalreLia.Transfers;
using RalreLia.Transfers.Views;
using Xamarin.Forms;

namespace RalreLia.Views.Transfers
{
    public partial class TransfersPage : BaseMainPage
    {
        readonly UpcomingTransferViewModel transfers = new UpcomingTransferViewModel();

        public TransfersPage()
        {
            InitializeComponent();
            TransferList.GroupDisplayBinding = new Binding(nameof(GroupedTransferModel.GroupHeaderLabel));
            TransferList.ItemTemplate = new ScheduleTransferDataSelector
            {
                TransfersScheduledTemplate = Row(null), TransfersHistoryTemplate = Row(null),
                NoTransferScheduledTemplate = Row("No scheduled transfers"), NoTransferHistoryTemplate = Row("No transfer history"),
            };
        }

        static DataTemplate Row(string empty) => new DataTemplate(() =>
        {
            var cell = new TextCell { Text = empty };
            cell.BindingContextChanged += (s, e) => { if (empty == null && cell.BindingContext is UpcomingTransferModel t) Show(cell, t); };
            return cell;
        });

        protected override void OnAppearing()
        {
            base.OnAppearing();
            Load();
        }

        // The scheduled transfers, then the history.
        async void Load()
        {
            var client = new TransferClient(this);
            await client.SearchTransfer(new TransferSearchRequest { State = TaskOccurrenceState.Scheduled }, null, true, (m, scheduled) =>
                _ = client.SearchTransfer(new TransferSearchRequest { State = TaskOccurrenceState.Processed }, null, false, (m2, history) =>
                {
                    transfers.LoadViewModel(new TransferSearchResponseData { Schedule = scheduled.Transfers, History = history.Transfers });
                    TransferList.ItemsSource = transfers.GroupedTransfer;
                }));
        }

        static void Show(TextCell cell, UpcomingTransferModel t)
        {
            cell.Text = NumberFormatter.FormatCurrency(t.Amount) + "  " + t.FromAccountLabel + " to " + t.ToAccountLabel;
            cell.Detail = (t.IsHistory ? "Sent" : t.IsScheduled ? t.FrequencyStr + " from" : "On") + " " + t.TransferDate.ToString("MM/dd/yyyy") + (string.IsNullOrEmpty(t.Memo) ? "" : "  " + t.Memo);
        }

        async void NewTransfer_Clicked(object sender, System.EventArgs e) => await Navigation.PushAsync(new TransferFormPage());

        async void TransferList_ItemTapped(object sender, ItemTappedEventArgs e)
        {
            if (e.Item is UpcomingTransferModel t && !t.IsEmpty && !t.IsHistory) await Navigation.PushAsync(new TransferDetailsPage(t.Id));
        }
    }
}
