/*
 * Page code that, each time its binding context changes, points the detail label at the view model
 * and fills the add-email button cell's command and text from it.
 */
using RalreLia.Helpers;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RalreLia.Authentication.Challenges
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AddEmailOfferChallengePage : ContentPage
    {
        public AddEmailOfferChallengePage()
        {
            InitializeComponent();
            BindingContextChanged += (s, e) =>
            {
                // The context must be this view model type; any other value makes the cast give
                // null, and the next line then throws.
                var viewModel = (BindingContext as AddEmailOfferChallengePageViewModel);
                DetailLabel.BindingContext = viewModel;

                AddChallengeButtonCell.ButtonCommand = viewModel.AddEmailCommand;
                AddChallengeButtonCell.Text = viewModel.AddEmailCommandText;
            };
        }
    }
}
