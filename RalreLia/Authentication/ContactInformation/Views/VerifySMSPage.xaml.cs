/*
 * Page code for verifying an SMS code. On each binding context change, it sets the page title and
 * the code entry's title text, edit command and required flag from the view model.
 */
using RalreLia.Helpers.Controls;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RalreLia.Authentication.ContactInformation.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class VerifySMSPage : ContentPage
    {
        public VerifySMSPage()
        {
            InitializeComponent();
            BindingContextChanged += (s, e) =>
            {
                var viewModel = (BindingContext as ViewModels.VerifySMSPageViewModel);
                Title = viewModel.Title;
                CodeEntry.TitleText = viewModel.Code;
                CodeEntry.TextChangedCommand = viewModel.CodeEditCommand;
                CodeEntry.IsRequired = viewModel.IsCodeRequired;
            };
        }
    }
}
