/*
 * Page code for adding or editing an email. On each binding context change, it sets the title and
 * the entry's text, command and required flag from the view model. It then binds the type, primary
 * and duplicate-error sections to it.
 */
using RalreLia.Helpers;
using RalreLia.Helpers.Controls;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RalreLia.Authentication.ContactInformation.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AddEditEmailPage : ContentPage
    {
        public AddEditEmailPage()
        {
            InitializeComponent();
            BindingContextChanged += (s, e) =>
            {
                // Any context of another type makes this cast yield null, and every assignment
                // below then throws.
                var viewModel = (BindingContext as ViewModels.AddEditEmailPageViewModel);
                Title = viewModel.Title;
                EmailEntry.TitleText = viewModel.Email;
                EmailEntry.TextChangedCommand = viewModel.EmailEditCommand;
                EmailEntry.IsRequired = viewModel.IsEmailRequired;

                EmailTypeStackLayout.BindingContext = viewModel;
                PrimaryEmailFrame.BindingContext = viewModel;
                DuplicateEmailErrorLabel.BindingContext = viewModel;
            };
        }
    }
}
