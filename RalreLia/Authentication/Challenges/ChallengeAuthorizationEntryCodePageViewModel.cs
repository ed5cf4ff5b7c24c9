/*
 * Drives a challenge page that authenticates with an access code handed in through navigation,
 * then routes the user on according to the outcome. Initialize records whether the page was opened
 * for the send-money flow. OnNavigatedTo picks up a scanned access code and queues
 * BeginAuthentication on the main thread. BeginAuthentication runs the base view model's Request
 * through an AuthenticationController, then opens a retry/cancel popup, continues to an OTP
 * challenge, or goes back with the result. The send-money flag adds a pass code to the parameters
 * on the last two paths, and ReturnToRoot is unregistered from the application error manager when
 * the view model is destroyed.
 */
using System;
using System.Threading.Tasks;
using Prism.Commands;
using Prism.Navigation;
using RalreLia.ViewModels;
using RalreLia.Validators;
using Enterprise.Core.Forms;
using Enterprise.Security.Authentication;
using Enterprise.Security.Authentication.Challenges;
using Xamarin.Forms;
using Xamarin.Essentials;
using Xamarin.CommunityToolkit.Extensions;
using Xamarin.CommunityToolkit.ObjectModel;
using Enterprise.Security;
using RalreLia.Config;
using RalreLia.Errors;

namespace RalreLia.Authentication.Challenges
{
    public class ChallengeAuthorizationEntryCodePageViewModel : ViewModelBase
    {
        private readonly AsyncCommand _cancelCommand;

        public AsyncCommand CancelCommand => _cancelCommand;

        private readonly AsyncCommand _submitCommand;

        public AsyncCommand SubmitCommand => _submitCommand;

        private Enterprise.Security.Authentication.Challenges.CredentialsChallenge _challenge;

        private string _header;
        /// <summary>
        /// Header and the bindable properties below are write-only. Each setter stores its value
        /// and calls Prism's RaisePropertyChanged, which takes the property name from the caller,
        /// so bindings on that name refresh.
        /// </summary>
        public string Header
        {
            set
            {
                _header = value;
                RaisePropertyChanged();
            }
        }

        private string _subHeader;
        public string SubHeader
        {
            set
            {
                _subHeader = value;
                RaisePropertyChanged();
            }
        }

        private string _accessCodeSentText;
        public string AccessCodeSentText
        {
            set
            {
                _accessCodeSentText = value;
                RaisePropertyChanged();
            }
        }

        private bool _showAccessCodeSent;
        public bool ShowAccessCodeSent
        {
            set
            {
                _showAccessCodeSent = value;
                RaisePropertyChanged();
            }
        }

        private string _entryPlaceholderText;
        public string EntryPlaceholderText
        {
            set
            {
                _entryPlaceholderText = value;
                RaisePropertyChanged();
            }
        }

         private string _answer;
         public string Answer
         {
             set
             {
                 _answer = value;
                 RaisePropertyChanged();
             }
         }

         private Keyboard _keyBoardType;
         public Keyboard KeyBoardType
         {
             set
             {
                 _keyBoardType = value;
                 RaisePropertyChanged();
             }
         }
        
        /// <summary>
        /// Initialize sets this when the navigation parameters carry the SendMoney key, and nothing
        /// clears it. It decides whether BeginAuthentication adds ChallengePassResponse when
        /// leaving the page.
        /// </summary>
        private bool bSendMoneyClient = false;

        public ChallengeAuthorizationEntryCodePageViewModel(INavigationService navigationService) : base(navigationService)
        {
        }

        /// <summary>
        /// ReturnToRoot is unregistered before base teardown, so error responses stop driving
        /// navigation from this page once it is destroyed.
        /// </summary>
        public override void Destroy()
        {
            EnterpriseApplication.ErrorManager.Unregister(this.ReturnToRoot);
            base.Destroy();
        }

        /// <summary>
        /// Any response other than UserDoesNotValidate sends the user back to the navigation root,
        /// with both the original request and the response passed as parameters.
        /// </summary>
        private void ReturnToRoot(object arg1, AuthenticationResponse response)
        {
            if (response.VerificationResult == VerificationResult.UserDoesNotValidate)
            {
                //No need to update the Continue button as it is already been handled alone
                return;
            }
            NavigationParameters p = new NavigationParameters() { { RALVEVELNavigationParameters.AuthenticationRequest, response.Request },
                    { RALVEVELNavigationParameters.AuthenticationResponse, response }};
            this.NavigationService.GoBackToRootAsync(p);
        }

        private async Task cleanupGoToCantUseChallenge()
        {
            //use the escaped Challenge route so we dont create a nested
            //navigation container
            await NavigationService.NavigateAsync(NavigationRouteHelper.ChallengeCantUse());
        }

        public override void Initialize(INavigationParameters parameters)
        {
            base.Initialize(parameters);
            // Only the presence of the SendMoney key matters; its value is never read.
            if (parameters.ContainsKey(RALVEVELNavigationParameters.SendMoney))
            {
                bSendMoneyClient = true;
            }
        }

        public override async void OnNavigatedTo(INavigationParameters parameters)
        {
            if (parameters.ContainsKey("result"))
            {
                // Goback from YourProducts page don't perform task in OnNavigatedTo
                return;
            }

            // Base handling runs only when the page is not being returned to with a "result" key.
            base.OnNavigatedTo(parameters);

            // An absent, null or empty scanned code leaves the page as it is, without starting
            // authentication.
            var _scannedAccessCode = string.Empty;
            if (parameters.ContainsKey(RALVEVELNavigationParameters.ScannedAccessCode))
            {
                _scannedAccessCode = parameters.GetValue<string>(RALVEVELNavigationParameters.ScannedAccessCode);
                if (false == string.IsNullOrEmpty(_scannedAccessCode))
                {
                    // The lambda closes over the scanned code. Authentication is queued on the
                    // main thread rather than awaited, so OnNavigatedTo returns first and the
                    // navigation calls in BeginAuthentication happen on the UI thread.
                    Xamarin.CommunityToolkit.Helpers.MainThreadHelper.BeginInvokeOnMainThread(async () =>
                    {
                        await BeginAuthentication(_scannedAccessCode);
                    });
                    return;
                }
            }
        }

        /// <summary>
        /// Authenticates the string s against the base view model's Request and takes the first
        /// matching exit. The status-code test is reached only after the UserDoesNotValidate test
        /// fails.
        /// </summary>
        public async Task BeginAuthentication(string s)
        {
            var authController = new AuthenticationController(this.Request);
            var authResult = await authController.AuthenticateAsync(s);
            // A UserDoesNotValidate result does no navigation and leaves the user on this page.
            if (authResult.VerificationResult == VerificationResult.UserDoesNotValidate)
            {
            }
            else if (authResult.Validation.Exceptions[0].StatusCode == RalreLia.Errors.ErrorCodes.Offline_Login_Valid_PasscodeWrong
                        || authResult.Validation.Exceptions[0].StatusCode == RalreLia.Errors.ErrorCodes.AccountFlagsLocked)
            {
                //Prompt user user with AccessKeyPromptOfflineloginAttempsSixScreen which has two buttons Retry, cancel as in Android
                //if the user wants to retry again, push the (Old)LoginOfflineAccessKeyPrompt page so that a new instance will be created
                //if the user cancels, then pop the current page so that we will go the LoginMenu with Customer ID filled
                var parameters = new NavigationParameters
                {
                    { RALVEVELNavigationParameters.OnFailAuthenticationResponse, authResult }
                };
                // Only the first validation exception's status code is compared. A wrong offline
                // passcode or locked account flags open the retry/cancel popup with the failed
                // response attached.
                await this.NavigationService.NavigateAsync(NavigationRouteHelper.PromptAlertStatusCodePopup("PromptMessageRetryCancel"), parameters);
            }
            else if (authResult.Request.AuthenticationType != AuthenticationType.AccessKeyPrompt)
            {
                //need to grab an exit point here for this challenge, since we still want to attempt another 
                //challenge
                var navigationParameter = new NavigationParameters
                {
                    { RALVEVELNavigationParameters.ContinueOnCompleteChallenge, authResult.Request.ToXml() }
                };

                // For send-money callers, this path always adds a pass response of 1.
                if (bSendMoneyClient)
                {
                    navigationParameter.Add(Enterprise.Security.VIPCardInformation.ParameterConstants.ChallengePassResponse,
                        1);//Success
                }

                // The OTP challenge receives the request serialized as XML under
                // ContinueOnCompleteChallenge.
                await NavigationService.NavigateAsync(NavigationRouteHelper.GetChallengeOTP(), navigationParameter);
            }
            else
            {
                // Only AccessKeyPrompt requests reach this branch, and it returns to the previous
                // page instead of moving forward.
                if (bSendMoneyClient)
                {
                    // The pass response is 1 when Challenge.Type is ExpiredPassword, Password or
                    // CardAuthentication, and 2 for any other type. For example, a
                    // CardAuthentication challenge yields 1. The authentication result goes under
                    // the "Result" key.
                    var faceIDSettingSuccessParams = new NavigationParameters
                    {
                        { VIPCardInformation.ParameterConstants.ChallengePassResponse, //Incorrect
                                    Challenge.Credential.ExpiredPassword == Challenge.Type? 1 : 
                                            Challenge.Credential.Password == Challenge.Type? 1:
                                                Challenge.Credential.CardAuthentication == Challenge.Type? 1: 2
                        },
                        { "Result", authResult }
                    };
                    await this.NavigationService.GoBackAsync(faceIDSettingSuccessParams);
                }
                else
                {
                    // Callers outside the send-money flow get only the authentication result,
                    // under "Result".
                    await this.NavigationService.GoBackAsync(new NavigationParameters() { { "Result", authResult } });
                }
            }

        }
    }
}
