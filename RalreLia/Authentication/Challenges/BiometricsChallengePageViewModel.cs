/*
 * View model for the biometrics challenge page. It exposes title, body, image and layout values
 * for binding, activate and skip commands, and an inline error area. Initialize subscribes four
 * handlers to the shared authentication client. BiometricChallengeResponse and EnrollResponse
 * store the next issued challenge in _issued and then either move to a challenge page or finish.
 * EnrollResponse, on authenticated success, logs an Enrolled event, updates platform credentials,
 * requests biometric access and closes the modal; a failed message clears stored biometrics.
 * OnNavigatedTo takes a "Challenge" parameter into _issued, and Destroy detaches the
 * UpdateCredentialRequired handler before base cleanup.
 */
using System;
using Enterprise.Security.Authentication;
using Enterprise.Security.Authentication.Credentials;
using Enterprise.Security.Authentication.Challenges;
using Prism.Navigation;
using RalreLia.Authentication;
using RalreLia.BioMetrics;
using RalreLia.Data;
using RalreLia.New;
using RalreLia.Pages.Auth;
using RalreLia.Resources;
using Xamarin.CommunityToolkit.ObjectModel;
using Xamarin.Essentials;
using Xamarin.Forms;
using RalreLia.ViewModels;
using RalreLia.Services;

namespace RalreLia.Authentication.Challenges
{
    public partial class BiometricsChallengePageViewModel : ViewModelBase
    {
        /// <summary>
        /// These back the inline error area. ErrorDisplayOn sets all three, while ErrorDisplayOff
        /// only hides the area and leaves both texts as they were.
        /// </summary>
        private string _errorText;
        private string _messageText;
        private bool _isInlineErrorVisible;

        private string _title;
        private FormattedString _body;
        private ImageSource _imageSource;
        /// <summary>
        /// Backing fields for the sizing and spacing properties declared further down; each setter
        /// raises a change notification through SetProperty.
        /// </summary>
        private double altWidth;
        private double titleF;
        private double textFont;
        private double stackSpacing;
        private double stackTopSpacing;
        private double stackBottomSpacing;
        private Thickness topPadding;
        private bool isBioGoneUi;
        private bool isInitUi;

        /// <summary>
        /// With multiple executions disallowed, each command reports that it cannot execute while a
        /// run is in progress, so repeated taps do not start parallel activate or skip flows.
        /// </summary>
        private readonly AsyncCommand activateCommand, skipCommand;
        /// <summary>
        /// Taken once from SharedClient in the constructor. The subscriptions, status checks and
        /// handler removal below all use this reference.
        /// </summary>
        private readonly AuthenticationClient client;
        /// <summary>
        /// Replaced by the "Challenge" navigation parameter or by the first challenge of a
        /// biometric or enrolment response, whichever arrives last.
        /// </summary>
        CredentialsChallenge _issued;

        private bool bSendMoneyClient;

        string loginUsername;

        public string InlineErrorText
        {
            set => SetProperty(ref _errorText, value);
        }

        public string InlineMessageText
        {
            set => SetProperty(ref _messageText, value);
        }

        public bool IsInlineErrorVisible
        {
            set => SetProperty(ref _isInlineErrorVisible, value);
        }

        public AsyncCommand ActivateCommand => activateCommand;

        public AsyncCommand SkipCommand => skipCommand;

        public string TitleText
        {
            set => SetProperty(ref _title, value);
        }

        public FormattedString BodyText
        {
            set => SetProperty(ref _body, value);
        }

        public ImageSource ImageFileSource
        {
            set => SetProperty(ref _imageSource, value);
        }

        /// <summary>
        /// This property controls the width of the buttons.
        /// </summary>
        public double WidthOfButtons
        {
            set => SetProperty(ref altWidth, value);
        }

        /// <summary>
        /// Controls the font size of the title header text.
        /// </summary>
        public double TitleFont
        {
            set => SetProperty(ref titleF, value);
        }

        /// <summary>
        /// This font controls the font size of the UI body text.
        /// </summary>
        public double TextFont
        {
            set => SetProperty(ref textFont, value);
        }

        /// <summary>
        /// This property controls the stack spacing between the title header and body text.
        /// </summary>
        public double StackSpacing
        {
            set => SetProperty(ref stackSpacing, value);
        }

        /// <summary>
        /// This property controls the top spacing of the stack layout containing
        /// the title header and body text.
        /// </summary>
        public double StackTopSpacing
        {
            set => SetProperty(ref stackTopSpacing, value);
        }

        /// <summary>
        /// This property handles the padding of the bottom of the stack layout,
        /// holding the title header and body text.
        /// </summary>
        public double StackBottomSpacing
        {
            set => SetProperty(ref stackBottomSpacing, value);
        }

        /// <summary>
        /// This property handles the padding of the top of the top-level stack layout.
        /// </summary>
        public Thickness TopPadding
        {
            set => SetProperty(ref topPadding, value);
        }

        public bool IsBioGoneUI
        {
            set => SetProperty(ref isBioGoneUi, value);
        }

        public bool IsInitUI
        {
            set => SetProperty(ref isInitUi, value);
        }

        public BiometricsChallengePageViewModel(INavigationService navigationService)
            : base(navigationService)
        {
            Title = BodyContent.BiometricsTitle;
            TitleText = BodyContent.BiometricsTitle;
            BodyText = BodyContent.BiometricsBody;
            // The string converts implicitly to a file-based ImageSource.
            ImageFileSource = "pwdless/Image.png";

            activateCommand = new AsyncCommand(ActivateTitleAsync, allowsMultipleExecutions: false);
            skipCommand = new AsyncCommand(ExecuteSkipCommand, allowsMultipleExecutions: false);

            client = SharedClient;
        }

     

        public override void Destroy()
        {
            // Removing the handler is wrapped in a try/catch so that any exception it throws
            // cannot stop base.Destroy from running.
            try
            {
                client.UpdateCredentialRequired -= OnCredentialRequest;
            }
            catch { }
            base.Destroy();
        }
        private void ReturnToRoot(object arg1, AuthenticationResponse response)
        {
            // Navigates to the root page route instead of going back; the sender and response are
            // ignored.
            _ = NavigationService.NavigateAsync(PageNameIndex.RootPage);
        }

        private void BiometricChallengeResponse(object arg1, AuthenticationResponse response)
        {
            // This is not an else branch, so after the root navigation starts, the response still
            // passes through the blocked check and the CredentialsResponse handling below.
            if (client.Status == AuthenticationStatus.Authenticated)
            {
                difBiometricCallback = false;
                _ = NavigationService.NavigateAsync(PageNameIndex.RootPage);
            }
            // While the client reports that it is blocked, responses are not processed any
            // further.
            if (client.IsBlocked == false)
            {

                if (response is CredentialsResponse)
                {
                    // Runs on the UI thread, where navigation takes place. Exceptions inside are
                    // logged instead of escaping the dispatched callback.
                    Device.BeginInvokeOnMainThread(() =>
                    {
                        try
                        {
                            QueryMobile queryMobile = new QueryMobile();
                            CredentialsResponse credentialsResponse = (CredentialsResponse)response;

                            // Only responses to an issued challenge are handled, and the first
                            // challenge becomes _issued whenever the list is not empty.
                            if (credentialsResponse.ResponseToIssued)
                            {
                                if (credentialsResponse.Challenges.Length != 0) _issued = credentialsResponse.Challenges[0];
                                // For example, two challenges where the first carries a
                                // QueryMobile and the status is Authenticating open the mobile
                                // query page. An empty list, a missing QueryMobile or an
                                // Authenticated status instead reloads the client.
                                if (credentialsResponse.Challenges.Length != 0 && credentialsResponse.Challenges[0].QueryMobile != null && credentialsResponse.Status != AuthenticationStatus.Authenticated)
                                {
                                    queryMobile = credentialsResponse.Challenges[0].QueryMobile;
                                    _ = NavigationService.NavigateAsync(PageNameIndex.ChallengeQueryMobile);
                                }
                                else
                                {
                                    _ = client.ReloadAsync();
                                }
                            }
                        }
                        catch (Exception arg)
                        {
                            Log.Error("Unexpected exception occurred during authentication.", string.Format("{0}", arg));
                        }
                    });
                }
            }
        }



        /// <summary>
        /// The message's success flag picks the branch. On success, an issued response that is
        /// still Authenticating opens the credentials challenge page with its first challenge.
        /// </summary>
        internal async void EnrollResponse(RalreLia.Services.Api<Enterprise.Security.Authentication.Credentials.UserCredentialResponse> message, Enterprise.Security.Authentication.Credentials.UserCredentialResponse response)
        {
            if (message.IsSuccessful)
            {
                if (response.ResponseToIssued && response.Status == AuthenticationStatus.Authenticating)
                {
                    _issued = response.Challenges[0];
                    _ = NavigationService.NavigateAsync(PageNameIndex.ChallengeCredentials);
                }
                else if (message.Response.Status == AuthenticationStatus.Authenticated)
                {
                    App.LogAuthorizationEvent(Analytics.Portable.Models.AuthorizationAction.Enrolled);
                    // Each step is awaited in turn, so the modal closes only after the platform
                    // credentials are updated and biometric access has been requested.
                    await PlatformCredentials.UpdateAuthenticatedAsync(response);
                    await BioMetricHandler.GetBiometricAccess(client);
                    await NavigationService.GoBackModalAsync();
                }
            }
            else
            {
                // Any unsuccessful message clears stored biometrics, whatever the response
                // contains.
                await BioMetricHandler.ClearBiometric();
            }
        }

        public override void Initialize(INavigationParameters parameters)
        {
            SkipButtonHandler();
            // None of these subscriptions is awaited. EnrollResponse is registered through the
            // generic overload so that it receives UserCredentialResponse messages.
            _ = client.SubscribeAsync(this, ReturnToRoot);
            _ = client.SubscribeAsync(this, BiometricChallengeResponse);
            _ = client.SubscribeAsync<UserCredentialResponse>(this, EnrollResponse);
            _ = client.SubscribeAsync(this, OnCredentialRequest);
            bSendMoneyClient = parameters.GetValue<bool>("bSendMoneyClient");
            // An already-authenticated client arriving through the send-money flow goes straight
            // to the root page.
            if (bSendMoneyClient && client.IsAuthenticated)
            {
                ReturnToRoot(client, new AuthenticationResponse(client.Application));
            }
        }

        public async override void OnNavigatedTo(INavigationParameters parameters)
        {
            base.OnNavigatedTo(parameters);
            try
            {
                if (Device.RuntimePlatform == Device.iOS)
                {
                    bool? nullable = parameters.GetValue<bool?>("CloseModal");
                    // Only an explicit true closes the modal. Null and false leave it open, as do
                    // all other platforms, which skip this check.
                    if (nullable.HasValue && nullable.GetValueOrDefault())
                        await NavigationService.GoBackModalAsync();
                }
                CredentialsChallenge parameter = parameters.GetValue<CredentialsChallenge>("Challenge");
                // A missing challenge is only logged, and any earlier _issued value stays in
                // place.
                if (parameter != null)
                    _issued = parameter;
                else
                    Log.Error("BiometricsChallengePageViewModel", "challenge not found");
                bSendMoneyClient = parameters.GetValue<bool>("bSendMoneyClient");
                SkipButtonUpdate();
            }
            catch (Exception ex)
            {
                // Only the exception message is logged. The remaining steps in the try block are
                // skipped, but the page stays where it is.
                Log.Error("BiometricsChallengePageViewModel parameter", ex.Message);
            }
        }

        /// <summary>
        /// The parameter names shadow the backing fields, so the values are stored through the
        /// property setters, which raise change notifications.
        /// </summary>
        private void ErrorDisplayOn(string _errorText, string _messageText)
        {
            InlineErrorText = _errorText;
            InlineMessageText = _messageText;
            IsInlineErrorVisible = true;
        }

        private void ErrorDisplayOff()
        {
            IsInlineErrorVisible = false;
        }
    }
}
