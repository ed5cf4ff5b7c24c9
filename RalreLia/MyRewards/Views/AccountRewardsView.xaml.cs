// The Account Benefits tab (missing from the first commit): the account's rewards summary.
using RalreLia.MyRewards.Models;
using Xamarin.Forms;

namespace RalreLia.MyRewards.Views
{
    public partial class AccountRewardsView : ContentView
    {
        // Its binding context is the summary's view model, which holds these rewards.
        public AccountRewardsView(AccountRewards rewards) { InitializeComponent(); }
    }
}
