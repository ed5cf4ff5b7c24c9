/*
 * View model for a page that asks the user for an authenticator code. It holds the typed code and
 * offers continue, cancel and call-me commands. Initialize subscribes to authentication changes on
 * the shared client. When the "bSendMoneyClient" parameter is set and the client is already
 * authenticated, it navigates straight back. OnNavigatedTo passes the navigation query to
 * UpdateData and, on iOS only, can close a modal first.
 */
using Enterprise.Security.Authentication;
using Enterprise.Security.Authentication.Challenges;
using Prism.Navigation;
using Prism.Services;
using System.Collections.Specialized;
using RalreLia.Authentication.Challenges.Authenticators;
using RalreLia.Authentication.Challenges.Authenticators.Factors;
using RalreLia.Authentication.Challenges.Models;
using RalreLia.Services;
using RalreLia.Data;
using RalreLia.Resources;
using Xamarin.CommunityToolkit.ObjectModel;
using Xamarin.Forms;
using System;
using RalreLia.ViewModels;

namespace RalreLia.Authentication.Challenges
{
    public partial class AuthenticatorChallengePageViewModel : ViewModelBase
    {
        /// <summary>
        /// The commands are built once in the constructor and exposed through the read-only
        /// properties below.
        /// </summary>
        private readonly AsyncCommand _continueCommand;
        private readonly AsyncCommand _cancelCommand;
        private readonly AsyncCommand<string> _callCommand;

        /// <summary>
        /// The continue lambda reads this field when the command runs, not when it is built, so
        /// ExecuteContinueAsync always gets the latest typed code.
        /// </summary>
        private string _codeValue;
        private bool _isCantUseVisible;
        /// <summary>
        /// Read from the "bSendMoneyClient" navigation parameter in both Initialize and
        /// OnNavigatedTo.
        /// </summary>
        private bool bSendMoneyClient;

        private CredentialsChallenge _challenge;

        public AsyncCommand ContinueCommand => _continueCommand;

        public AsyncCommand CancelCommand => _cancelCommand;

        public AsyncCommand<string> CallCommand => _callCommand;

        public string CodeValue
        {
            set
            {
                _codeValue = value;
                // Tells bound controls to re-query the continue command's enabled state after
                // every code change.
                ContinueCommand.RaiseCanExecuteChanged();
            }
        }


        public bool IsCantUseVisible
        {
            set
            {
                _isCantUseVisible = value;
                RaisePropertyChanged();
            }
        }

        public AuthenticatorChallengePageViewModel(INavigationService navigationService)
            : base(navigationService)
        {
            Title = BodyContent.AuthenticatorChallengePageViewTitle;

            _continueCommand = new AsyncCommand(() => ExecuteContinueAsync(_codeValue));

            // Cancel hands this view model to the current challenge, so _challenge must be
            // assigned before the command can run.
            _cancelCommand = new AsyncCommand(() => _challenge.CancelAsync(this));

            _callCommand = new AsyncCommand<string>(async phoneNumber =>
            {

                // The phone OTP request is sent only when the user picks the call button; choosing
                // cancel ends the command with nothing sent.
                if (await App.Current.MainPage.DisplayAlert(BodyContent.Phone2FASubtitle, string.Format(BodyContent.Phone2FAAlert, phoneNumber), BodyContent.CallNumber, BodyContent.Cancel))
                {
                    await SharedClient.PhoneOTPAsync();
                }
            });
        }


        public override void Destroy()
        {
            base.Destroy();
        }

        private void ReturnToRoot(object arg1, AuthenticationResponse response)
        {
            // The sender and response are ignored, and the task is discarded so this synchronous
            // handler does not wait for the back navigation.
            _ = NavigationService.GoBackAsync();
        }

        public override void Initialize(INavigationParameters parameters)
        {
            // The subscription is not awaited, so the check below can run before it completes.
            _ = SharedClient.SubscribeAsync(this, OnAuthenticationChanged);
            bSendMoneyClient = parameters.GetValue<bool>("bSendMoneyClient");
            // An already-authenticated client arriving through the send-money flow skips the
            // challenge and goes back.
            if (bSendMoneyClient && SharedClient.IsAuthenticated)
            {
                ReturnToRoot(SharedClient, new AuthenticationResponse(SharedClient.Application));
            }
        }

        public async override void OnNavigatedTo(INavigationParameters parameters)
        {
            base.OnNavigatedTo(parameters);
            NameValueCollection query = (NameValueCollection)parameters["NameValueCollection"];

            UpdateData(query);
            bool? closeModal;

            // Only iOS reads CloseModal. Other platforms use false, so, for example, CloseModal =
            // true on Android leaves the modal open.
            if (Device.RuntimePlatform == Device.iOS)
                closeModal = parameters.GetValue<bool?>("CloseModal");
            else
                closeModal = false;

            if (closeModal == true)
                await NavigationService.GoBackModalAsync();

            // Read again here so the value from the latest navigation replaces the one set in
            // Initialize.
            bSendMoneyClient = parameters.GetValue<bool>("bSendMoneyClient");
        }
    }

}
