/*
 * Runs a biometric scan when the page is shown and goes back to the previous page with a result,
 * or opens the can't-use challenge page when the scan neither succeeds nor fails. Initialize picks
 * the page title from the biometric type and platform and notes whether the caller passed a
 * SendMoney parameter. OnNavigatedTo starts AttemptChallenge on the main thread and awaits it.
 * AttemptChallenge sets _challengeHandled, which OnNavigatedTo then reads to decide what happens
 * next. ReturnToRoot turns an authentication response into an error message, the can't-use option
 * or a return to the root page, and Destroy unregisters it from the application error manager.
 */
using System;
using Xamarin.CommunityToolkit.Extensions;
using Xamarin.CommunityToolkit.ObjectModel;
using Enterprise.Security;
using Prism.Navigation;
using System.Threading.Tasks;
using RalreLia.BioMetrics;
using Enterprise.Security.Authentication.Biometrics;
using Enterprise.Security.Authentication;
using Enterprise.Validation;
using RalreLia.ViewModels;
using Enterprise.Core.Forms;
using RalreLia.Errors;
using Enterprise.Security.Authentication.Challenges;

namespace RalreLia.Authentication.Challenges
{
    public class BiometricsSecurityChallengePageViewModel : ViewModelBase
    {
        private readonly AsyncCommand _activateCommand;

        public AsyncCommand ActivateCommand => _activateCommand;

        private readonly AsyncCommand _cancelCommand;

        public AsyncCommand CancelCommand => _cancelCommand;

        private string _errorText;
        public string ErrorText
        {
            set
            {
                _errorText = value;
                RaisePropertyChanged();
            }
        }

        private bool _showError;
        public bool ShowError
        {
            set
            {
                _showError = value;
                RaisePropertyChanged();
            }
        }

        private bool _isCantUseVisible;
        public bool IsCantUseVisible
        {
            set
            {
                _isCantUseVisible = value;
                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// Set in Initialize when the SendMoney key is present, whatever its value. Only the
        /// Success branch of AttemptChallenge reads it.
        /// </summary>
        private bool bSendMoneyClient = false;

        /// <summary>
        /// True only when the last scan returned Success or Failure. OnNavigatedTo reads it after
        /// awaiting the scan.
        /// </summary>
        private bool _challengeHandled;

        public BiometricsSecurityChallengePageViewModel(INavigationService navigationService) : base(navigationService)
        {
        }

        public override void Destroy()
        {
            EnterpriseApplication.ErrorManager.Unregister(this.ReturnToRoot);
            base.Destroy();
        }

        /// <summary>
        /// A UserDoesNotValidate result shows the first exception's message and keeps the page
        /// open. Any other result is checked against the max-attempts biometric code, so that test
        /// reads Exceptions[0] and needs at least one exception. A match shows the message and
        /// reveals the can't-use option. Anything else goes back to the root page with the request
        /// and response.
        /// </summary>
        private void ReturnToRoot(object arg1, AuthenticationResponse response)
        {
            if (response.VerificationResult == VerificationResult.UserDoesNotValidate)
            {
                EnterpriseErrorNotification notification = response.Validation.Exceptions[0] as EnterpriseErrorNotification;
                Biometrics_SetError(notification.Message);
                return;
            }
            else if (response.Validation.Exceptions[0].StatusCode == RalreLia.Errors.ErrorCodes.BioMetrics_Failure_MaxAttempts)
            {
                Biometrics_SetError(response.Validation.Exceptions[0].Message);
                IsCantUseVisible = true;
                return;
            }
            else
            {
                NavigationParameters p = new NavigationParameters() { { RALVEVELNavigationParameters.AuthenticationRequest, response.Request },
                    { RALVEVELNavigationParameters.AuthenticationResponse, response }};
                this.NavigationService.GoBackToRootAsync(p);
            }
        }

        private async Task cleanupGoToCantUseChallenge()
        {
            var p = new NavigationParameters();
            // These literal keys differ from the RALVEVELNavigationParameters keys that
            // ReturnToRoot uses for the same two values.
            p.Add("authrequest", Request);
            p.Add("authresponse", Response);
            //use the escaped Challenge route so we dont create a nested
            //navigation container
            await NavigationService.NavigateAsync(NavigationRouteHelper.ChallengeCantUse(), p);
        }

        public override void Initialize(INavigationParameters parameters)
        {
            base.Initialize(parameters);

            if (parameters.ContainsKey(RALVEVELNavigationParameters.SendMoney))
            {
                bSendMoneyClient = true;
            }

            // The parameter is read as an int and compared with Faceprint's value. Only Faceprint
            // on iOS gets the face ID title, so Faceprint on Android and every other type get the
            // V2 biometrics title.
            if (parameters.GetValue<int>(RALVEVELNavigationParameters.BiometricType) == (int)BiometricType.Faceprint)
            {
                if (Xamarin.Forms.Device.RuntimePlatform == Xamarin.Forms.Device.iOS)
                {
                    Title = VIP_RALVEVEL_UI_Languages.Loc.ChallengesAuthorizationpagetitle_Content_faceID;
                }
                else
                {
                    Title = VIP_RALVEVEL_UI_Languages.Loc.ChallengesAuthorizationpagetitle_Content_V2_Biometrics;
                }
            }
            else
            {
                Title = VIP_RALVEVEL_UI_Languages.Loc.ChallengesAuthorizationpagetitle_Content_V2_Biometrics;
            }
            
        }

        public override async void OnNavigatedTo(INavigationParameters parameters)
        {
            
            base.OnNavigatedTo(parameters);

            if (parameters.ContainsKey("result"))
            {
                // Goback from YourProducts page don't perform task in OnNavigatedTo
                return;
            }
            Task OnCompletedBioChallenge = null;
            // The scan task is stored in OnCompletedBioChallenge so the await below can wait for
            // it. The OnlyOnFaulted continuation shows the inner exception in a modal when the
            // scan throws.
            Xamarin.CommunityToolkit.Helpers.MainThreadHelper.BeginInvokeOnMainThread(() =>
            {
                (OnCompletedBioChallenge = AttemptChallenge()).ContinueWith((task) =>
                 {
                     if(task.Exception != null) {
                         ExceptionHelper.RenderModalException(ExceptionHelper.GetInnerException(task.Exception));
                     }
                 }, TaskContinuationOptions.OnlyOnFaulted);
            });
            await OnCompletedBioChallenge;
            // Any scan result other than Success or Failure leaves this false, so the user is sent
            // to the can't-use page instead of going back.
            if (!_challengeHandled)
            {
                await cleanupGoToCantUseChallenge();
            }

        }

        private async Task AttemptChallenge()
        {
            var result = await BiometricsHelper.ScanAsync();
            _challengeHandled = result == BiometricsResult.Success || result == BiometricsResult.Failure;

            if (result == BiometricsResult.Success)
            {
                Response = null;

                // Send-money callers get a pass code of 1 plus the scan result. Other callers go
                // back with no parameters.
                if(bSendMoneyClient)
                {
                    var navigationParameter = new NavigationParameters
                    {
                        {Enterprise.Security.VIPCardInformation.ParameterConstants.ChallengePassResponse,
                        1//Success
                        },
                        {"BioMetrics.Result", result}
                    };
                    await NavigationService.GoBackAsync(navigationParameter);
                }
                else
                {
                    await NavigationService.GoBackAsync();
                }
            }
            else if (result == BiometricsResult.Failure)
            {
                // Failure returns the pass code -2 and the scan result whether or not the caller
                // came from send money.
                await NavigationService.GoBackAsync(new NavigationParameters() {
                    {Enterprise.Security.VIPCardInformation.ParameterConstants.ChallengePassResponse,
                    -2//(Fail)
                    },
                    {"BioMetrics.Result", result}
                    });
            }
        }
    }
}
