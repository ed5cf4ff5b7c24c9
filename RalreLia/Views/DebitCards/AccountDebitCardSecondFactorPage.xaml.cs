// The debit cards' second-factor view (missing from the first commit), bound to AccountDebitCardSecondFactorViewModel.
using Xamarin.Forms;

namespace RalreLia.Views.DebitCards
{
    public partial class AccountDebitCardSecondFactorPage : ContentPage
    {
        public AccountDebitCardSecondFactorPage() { InitializeComponent(); }
    }
}
