/*
 * Page code for an SMS landing screen. On each binding context change, it wires the add button
 * cell and the info label to the view model. Each time the page appears, it starts the view
 * model's OnAppearingAsync without waiting for it.
 */
using Xamarin.CommunityToolkit.ObjectModel.Extensions;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RalreLia.Authentication.ContactInformation.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ContactInfoSMSLandingPage : ContentPage
    {
        public ContactInfoSMSLandingPage()
        {
            InitializeComponent();
            BindingContextChanged += (s, e) =>
            {
                var viewModel = (BindingContext as ViewModels.ContactInfoSMSLandingPageViewModel);

                AddListingButtonCell.ButtonCommand = viewModel.AddSMSCommand;
                AddListingButtonCell.Text = viewModel.AddSMSCommandText;
                GetMoreInfoLabel.BindingContext = viewModel;
            };
        }

        protected override void OnAppearing()
        {
            (BindingContext as ViewModels.ContactInfoSMSLandingPageViewModel).OnAppearingAsync().SafeFireAndForget();
            base.OnAppearing();
        }
    }
}
