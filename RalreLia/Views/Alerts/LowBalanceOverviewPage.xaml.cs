// The low-balance alerts overview's view (missing from the first commit): a row per account with its alert, a button turning it off or on.
using RalreLia.Alerts.LowBalance.Models;
using RalreLia.Alerts.LowBalance.ViewModels;
using Xamarin.Forms;

namespace RalreLia.Views.Alerts
{
    public partial class LowBalanceOverviewPage : ContentPage
    {
        public LowBalanceOverviewPage()
        {
            InitializeComponent();
            list.ItemTemplate = new DataTemplate(() =>
            {
                var name = new Label { FontAttributes = FontAttributes.Bold };
                var text = new Label();
                var toggle = new Button();
                name.SetBinding(Label.TextProperty, nameof(LowBalanceAccount.AccountNickName));
                text.SetBinding(Label.TextProperty, nameof(LowBalanceAccount.AlertText));
                var cell = new ViewCell { View = new StackLayout { Padding = 4, Children = { name, text, toggle } } };
                cell.BindingContextChanged += (s, e) => Show(cell.BindingContext as LowBalanceAccount, toggle);
                toggle.Clicked += (s, e) => (BindingContext as LowBalanceOverviewPageViewModel)?.Toggle((LowBalanceAccount)cell.BindingContext);
                return cell;
            });
        }

        // An account with an alert set gets the button that turns it off or on.
        static void Show(LowBalanceAccount account, Button toggle)
        {
            if (account == null) return;
            void Update()
            {
                toggle.IsVisible = account.Alert.AlertAmount > 0;
                toggle.Text = (account.IsEnabled ? "Turn off: " : "Turn on: ") + account.Alert.NickName;
            }
            Update();
            account.PropertyChanged += (s, e) => Update();
        }

        void List_ItemTapped(object sender, ItemTappedEventArgs e)
        {
            if (e.Item is LowBalanceAccount account) _ = account.AccountSelectionCommand?.ExecuteAsync(null);
        }
    }
}
