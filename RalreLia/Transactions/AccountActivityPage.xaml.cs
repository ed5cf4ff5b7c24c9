// The account activity view (the first commit's AccountActivityPage.xaml.cs belongs to another app version): the account, its credit header, search and its transactions by month.
using System;
using System.Globalization;
using System.Linq;
using Bank.Online.Accounts;
using Bank.Online.Accounts.Features;
using Prism.Navigation;
using RalreLia.Helpers;
using Xamarin.Forms;

namespace RalreLia.Transactions
{
    public partial class AccountActivityPage : BaseMainPage
    {
        public AccountActivityPage()
        {
            InitializeComponent();
            TransactionList.GroupDisplayBinding = new Binding("Key");
            TransactionList.ItemTemplate = new DataTemplate(() =>
            {
                var cell = new TextCell();
                cell.SetBinding(TextCell.TextProperty, nameof(Transaction.DescriptionText));
                // Binding to "." hands the whole Transaction to RowDetail, which joins its date,
                // its amount and, for pending rows, the pending label into the detail line.
                cell.SetBinding(TextCell.DetailProperty, new Binding(".", converter: new RowDetail()));
                return cell;
            });
            // Each new page replaces the shared filter, so it starts with no query, no date range
            // and no page count carried over. Search and Load More both change this same instance.
            SharedPresentationSettings.accountTransactionFilter = new TransactionFilter();
        }

        AccountActivityViewModel ViewModel => BindingContext as AccountActivityViewModel;

        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();
            // Show is queued onto the main thread after any change to any view-model property,
            // because the header and button are UI elements.
            if (ViewModel != null) ViewModel.PropertyChanged += (s, e) => Device.BeginInvokeOnMainThread(Show);
        }

        // The balance, the loan / line-of-credit header and whether more rows wait on the server.
        void Show()
        {
            var account = ViewModel.Account;
            if (account == null) return;
            // A missing balance object, or a missing current value, is shown as zero.
            CurrentBalance.Text = TransactionsResources.CurrentBalance + ": " + (account.Balance?.Current ?? 0).FormatToCurrency();
            var credit = account.Features?.OfType<LineOfCredit>().FirstOrDefault();
            CreditHeader.IsVisible = credit != null;
            if (credit != null)
            {
                // If NextPayment, its amount or its date is null, that part becomes an empty
                // string and the labels still print.
                PaymentDue.Text = TransactionsResources.MinimumDue + ": " + credit.NextPayment?.Amount?.FormatToCurrency() + " " + TransactionsResources.DueDate + " " + credit.NextPayment?.Date?.ToString("MM/dd/yyyy");
                InterestRate.Text = TransactionsResources.InterestRate + ": " + credit.Rate?.ToString("0.00") + "%";
                AvailableCredit.IsVisible = account.ProductFamilyType == ProductFamily.PersonalLineofCredit;
                // Available balance is the credit limit plus the current balance. For example, a
                // limit of 5000 and a balance of -1200 give 3800.
                AvailableCredit.Text = AccountResources.AvailableCredit + ": " + credit.CreditLimit.FormatToCurrency() + ", " + TransactionsResources.AvailableBalance + ": " + (credit.CreditLimit + (account.Balance?.Current ?? 0)).FormatToCurrency();
            }
            // The button shows only when IsEnd is explicitly false. A null list or a null flag
            // hides it.
            LoadMoreButton.IsVisible = ViewModel.Transactions?.IsEnd == false;
        }

        void Search_Clicked(object sender, EventArgs e)
        {
            var filter = SharedPresentationSettings.accountTransactionFilter;
            filter.Query = SearchEntry.Text;
            filter.From = Date(FromEntry.Text);
            filter.Thru = Date(ThruEntry.Text);
            // A new search goes back to the first page.
            filter.Pages = 1;
            ViewModel.Filter = filter;
        }

        void LoadMore_Clicked(object sender, EventArgs e)
        {
            // The page count grows on the shared filter, so the query and dates from the last
            // search are kept.
            SharedPresentationSettings.accountTransactionFilter.Pages++;
            ViewModel.Filter = SharedPresentationSettings.accountTransactionFilter;
        }

        /// <summary>
        /// Parsing is fixed to en-US so the order of month and day does not depend on the device
        /// culture. Empty or unparsable text gives null.
        /// </summary>
        static DateTime? Date(string text) => DateTime.TryParse(text, CultureInfo.GetCultureInfo("en-US"), DateTimeStyles.None, out var d) ? d : (DateTime?)null;

        sealed class RowDetail : IValueConverter
        {
            public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
                => value is Transaction t ? t.Occurred.ToString("MM/dd/yyyy") + "  " + t.Amount.FormatToCurrency() + (t.IsPending ? "  " + AccountResources.Pending : "") : null;
            /// <summary>
            /// The detail binding only flows from the source to the view.
            /// </summary>
            public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) => throw new NotSupportedException();
        }
    }
}
