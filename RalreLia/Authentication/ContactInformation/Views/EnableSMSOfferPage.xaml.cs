/*
 * Whenever its binding context changes, this page code binds only the detail label to the
 * SMS-offer view model. The page itself gets no other wiring here.
 */
using RalreLia.Helpers;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RalreLia.Authentication.ContactInformation.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class EnableSMSOfferPage : ContentPage
    {
        public EnableSMSOfferPage()
        {
            InitializeComponent();
            BindingContextChanged += (s, e) =>
            {
                var viewModel = (BindingContext as ViewModels.EnableSMSOfferPageViewModel);
                DetailLabel.BindingContext = viewModel;
            };
        }
    }
}
