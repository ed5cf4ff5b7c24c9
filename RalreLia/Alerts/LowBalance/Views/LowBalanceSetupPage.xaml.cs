/*
 * Page code-behind that, right after its XAML loads, sets the view model's CanProceed from the
 * current selections: at least one address chosen, a minimum balance above zero, and terms
 * accepted.
 */
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Prism.Navigation;
using RalreLia.Helpers;
using RalreLia.Alerts.LowBalance.ViewModels;
using RalreLia.Alerts.LowBalance;
using Xamarin.Essentials;

namespace RalreLia.Alerts.LowBalance.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class LowBalanceSetupPage : ContentPage
    {
        public LowBalanceSetupPage()
        {
            InitializeComponent();
            CheckPushEnabled();
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
        }

        public void CheckPushEnabled()
        {
            // When the binding context is null or another type, nothing is computed and CanProceed
            // keeps its value.
            if (BindingContext is LowBalanceSetupPageViewModel LBSPVM)
            {
                // A null address list yields false. The assignment runs on the main thread.
                Device.BeginInvokeOnMainThread(() => LBSPVM.CanProceed = LBSPVM.SelectedEmailAddresses != null && LBSPVM.SelectedEmailAddresses.Any(x => x.AddressIsSelected) && LBSPVM.MinimumBalance > 0 && LBSPVM.HasAcceptedTerms);
            }
        }
    }
}
