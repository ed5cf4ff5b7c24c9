// The add-e-mail offer sign-in makes while no e-mail address is on file: its view model and how the challenge page shows it.
using System.Linq;
using Enterprise.Security.Authentication;
using Enterprise.Security.Authentication.Challenges;
using Prism.Mvvm;
using RalreLia.Services;
using RalreLia.Helpers;
using Xamarin.Forms;

namespace RalreLia
{
    public partial class App
    {
        public static string Text(string key) => AppResources.ResourceManager.GetString(key) ?? key;
    }
}

namespace RalreLia.Authentication.Offers
{
    public class AddEmailOfferPageViewModel : BindableBase
    {
        string emailAddress, nickname, errorTitle, errorMessage;
        bool hasError;

        public INavigation Navigation { get; set; }
        public View BusyOverlay { get; set; }
        internal CredentialsChallenge Challenge { get; set; }
        internal Page Caller { get; set; }
        public string Message => Constants.AddEmailOfferChallengeResponseMessage;
        public string EmailAddress { get => emailAddress; set => SetProperty(ref emailAddress, value); }
        public string Nickname { get => nickname; set => SetProperty(ref nickname, value); }
        public string ErrorTitle { get => errorTitle; set => SetProperty(ref errorTitle, value); }
        public string ErrorMessage { get => errorMessage; set => SetProperty(ref errorMessage, value); }
        public bool HasError { get => hasError; set { SetProperty(ref hasError, value); if (BusyOverlay != null) BusyOverlay.IsVisible = false; } }

        // The address goes with the sign-in's answer; a malformed one is refused before it is sent.
        public void EmailSaved()
        {
            HasError = false;
            if (new EMailValidationHelper().Validate(EmailAddress) != EMailValidationHelper.EMailValidation.Ok)
            {
                ErrorMessage = "Enter a valid e-mail address.";
                HasError = true;
                return;
            }
            BusyOverlay.IsVisible = true;
            _ = new AuthenticationClient(Caller).advanceAuthentication(Challenge, true, EmailAddress.Trim(), Nickname);
        }

        public void Skip() => _ = new AuthenticationClient(Caller).advanceAuthentication(Challenge, false, null, null);
    }

    public partial class AddEmailOfferPage : IApiFinalize<AuthenticationResponse>
    {
        public IChallengeHandler NextHandler() => null;

        // The sign-in's answer goes on in the challenge page under the offer.
        public void OnApiFinalize(Api<AuthenticationResponse> message, AuthenticationResponse response) =>
            ((BindingContext as AddEmailOfferPageViewModel)?.Caller as IApiFinalize<AuthenticationResponse>)?.OnApiFinalize(message, response);

        // Shows the offer over the challenge page; an offer already shown gets the server's refusal.
        internal static void Offer(Page caller, CredentialsChallenge challenge, AuthenticationResponse response)
        {
            var navigation = Application.Current.MainPage.Navigation;
            var shown = navigation.ModalStack.LastOrDefault() as AddEmailOfferPage;
            var page = shown ?? new AddEmailOfferPage();
            var model = (AddEmailOfferPageViewModel)page.BindingContext;
            model.Challenge = challenge;
            model.Caller = caller;
            if (shown != null) page.AddEmailFailure(response.Message);
            else navigation.PushModalAsync(page);
        }
    }
}
