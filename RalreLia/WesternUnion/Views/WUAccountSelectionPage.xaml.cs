/*
 * Lists accounts supplied by the caller and reports the one the user taps. The constructor binds
 * the collection and the title to controls declared in the page's XAML. A tap raises
 * AccountSelected with the account id and a display balance, then clears the list's selection.
 */
using RalreLia.WesternUnion.Drawers;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using WU = Bank.Online.WesternUnion;

namespace RalreLia.WesternUnion.Views
{
    public partial class WUAccountSelectionPage : ContentPage
    {
        public event AccountSelectedEventHandler AccountSelected;

        protected virtual void OnAccountSelected(AccountSelectedEventArg e)
        {
            AccountSelected?.Invoke(this, e);
        }
        /// <summary>
        /// Items must be WU.Account, because the tap handler casts each tapped item to that type.
        /// </summary>
        public WUAccountSelectionPage(AccountsCollection accounts, string _title)
        {
            InitializeComponent();
            NavigationPageTitle.Text = _title;
            Btn_Back.IsVisible = true;
            AccountsList.ItemsSource = accounts;
        }

        protected async override void OnAppearing()
        {
            base.OnAppearing();
        }
        private void BuildPage()
        {
        }
        #region  Events
        /// <summary>
        /// Ends pull-to-refresh at once; the list is not reloaded.
        /// </summary>
        private void ListView_Refreshing(object sender, System.EventArgs e)
        {
            ((ListView)sender).IsRefreshing = false;
        }

        private void ListView_ItemAppearing(object sender, ItemVisibilityEventArgs e)
        {
            if (e.Item == null)
                return;
        }

        private void ListView_ItemDisappearing(object sender, ItemVisibilityEventArgs e)
        {
            if (e.Item == null)
                return;
        }
        #endregion
        private void ListView_ItemTapped(object sender, ItemTappedEventArgs e)
        {
            var account = (WU.Account)e.Item;
            // The balance text is the currency code followed by the balance with no separator, so
            // USD and a balance that formats as 10.00 give USD10.00.
            AccountSelected?.Invoke(new AccountPageCollection() { AccountId = account.AccountId, AccountBalance = $"{account.CurrencyCode}{account.Balance}" });
            // Clearing the selection removes the row highlight after each tap.
            AccountsList.SelectedItem = null;
        }
    }
}
