/*
 * Page code for entering a one-time password. Whenever its binding context changes, it passes the
 * view model's code, edit command and required flag to the entry control and binds the
 * remember-device layout.
 */
using RalreLia.Helpers;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RalreLia.Authentication.Challenges
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AuthenticatorChallengePage : ContentPage
    {
        public AuthenticatorChallengePage()
        {
            InitializeComponent();
            BindingContextChanged += (s, e) =>
            {
                var viewModel = (BindingContext as AuthenticatorChallengePageViewModel);
                // These are plain assignments, read once per context change, so later changes on
                // the view model don't reach the entry.
                OTPEntry.TitleText = viewModel.OneTimePasswordCode;
                OTPEntry.TextChangedCommand = viewModel.OneTimePasswordCodeEditCommand;
                OTPEntry.IsRequired = viewModel.IsOneTimePasswordRequired;

                RememberDeviceStackLayout.BindingContext = viewModel;
            };
        }
    }
}
