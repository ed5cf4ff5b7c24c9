// The account overview's view (missing from the first commit): the accounts by category, each row an AccountBalanceCell.
using Bank.Online.Accounts;
using RalreLia.Cells;
using RalreLia.Helpers;
using Xamarin.Forms;

namespace RalreLia.Pages
{
    public partial class AccountOverviewPage : BaseMainPage
    {
        public AccountOverviewPage()
        {
            InitializeComponent();
            AccountList.GroupDisplayBinding = new Binding(nameof(AccountGroup.Name));
            AccountList.ItemTemplate = new DataTemplate(() =>
            {
                var cell = new AccountCell();
                cell.BindingContextChanged += (s, e) =>
                {
                    if (!(cell.BindingContext is BankAccount account)) return;
                    cell.View = new AccountBalanceCell(account);
                    cell.AutomationId = account.Name + "  " + account.CurrentBalance.Amount.FormatToCurrency();
                };
                return cell;
            });
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            _ = RalreLia.Advertisements.AccountsAllViewModel.Load(Announcements, AdTiles);
        }

        void AccountList_ItemTapped(object sender, ItemTappedEventArgs e)
        {
            if (e.Item is BankAccount account) (BindingContext as AccountOverviewPageViewModel)?.SelectCommand.ExecuteAsync(account);
        }
    }
}
