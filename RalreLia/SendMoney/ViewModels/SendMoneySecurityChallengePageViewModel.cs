/*
 * Runs the security-challenge step of sending money by reacting to authentication responses
 * delivered through MessagingCenter. OnNavigatedTo subscribes to "ProcessNotificationResponse"
 * and, two seconds later, starts SendNotificationAsync on a background task. Each response flows
 * through GetSecurity into ProcessAllChallenges, which stores it in the shared response field. The
 * first response opens the authentication screen; later ones walk SecurityChallenges by
 * challengeIndex, opening the organizer screen for out-of-band challenges and the authentication
 * screen for the rest. Once the index passes the last challenge, IsAuthenticating is cleared and
 * notificationCommand runs.
 */
using Enterprise.Security.Authentication;
using Prism.Navigation;
using System;
using System.Linq;
using System.Threading.Tasks;
using RalreLia.Dependencies;
using RalreLia.SendMoney.Models;
using RalreLia.Services;
using RalreLia.SideMenu.Views;
using RalreLia.ViewModels;
using Xamarin.CommunityToolkit.Extensions;
using Xamarin.CommunityToolkit.ObjectModel;
using Xamarin.Forms;

namespace RalreLia.SendMoney.ViewModels
{
    public partial class SendMoneySecurityChallengePageViewModel : ViewModelBase
    {
        /// <summary>
        /// Both notification commands refuse overlapping runs; notificationCommand is the one
        /// executed after the last challenge has been handled.
        /// </summary>
        private readonly AsyncCommand notificationCommandSender;
        private readonly AsyncCommand notificationCommand;
        private SendMoneyData _SendMoneyData;
        AuthenticationResponse response;
        ChallengeCollection Challenges;
        /// <summary>
        /// Position in response.Challenges.SecurityChallenges; it is only advanced in this file, so
        /// it carries over from one received response to the next.
        /// </summary>
        int challengeIndex = 0;
        private readonly SendMoneyClient sendMoneyClient;

        public AsyncCommand ChallengeCommand { get; }
        public AsyncCommand CancelCommand { get; }

        public SendMoneySecurityChallengePageViewModel(INavigationService navigationService) : base(navigationService)
        {
            Title = "Security challenge";
            IsBusy = true;
            notificationCommandSender = new AsyncCommand(async () => await SendNotificationAsync(), allowsMultipleExecutions: false);
            notificationCommand = new AsyncCommand(async () => await NotificationAsync(), allowsMultipleExecutions: false);
            ChallengeCommand = new AsyncCommand(async () => await InitSendMoneySecurityChallengeSequenceAsync(), allowsMultipleExecutions: false);
            CancelCommand = new AsyncCommand(async () => await _NavigationService.GoBackAsync(), allowsMultipleExecutions: false);
            sendMoneyClient = new SendMoneyClient();
        }

        #region Lifecycle
        public override void Initialize(INavigationParameters parameters)
        {
            base.Initialize(parameters);
            // Reads the transfer details passed in by the previous page under the SendMoneyData
            // key.
            _SendMoneyData = (SendMoneyData)parameters.GetValue<SendMoneyData>("SendMoneyData");
        }

        public override void OnNavigatedTo(INavigationParameters parameters)
        {
            var slider = new ActivitySlider();
            slider._START_EXITING_SLIDER();
            MessagingCenter.Subscribe<Api<AuthenticationResponse>, AuthenticationResponse>(this, "ProcessNotificationResponse", GetSecurity);

            // The callback returns false, so the timer fires only once; Task.Run keeps
            // SendNotificationAsync off the UI thread.
            Device.StartTimer(TimeSpan.FromSeconds(2), () =>
            {
                Task.Run(async () => await SendNotificationAsync());
                return false;
            });
        }

        public override void Destroy()
        {
            base.Destroy();
        }
        #endregion
        /// <summary>
        /// Adapts the MessagingCenter callback signature, which also carries the sender, to
        /// ProcessAllChallenges.
        /// </summary>
        private void GetSecurity(Api<AuthenticationResponse> message, AuthenticationResponse response)
        {
            ProcessAllChallenges(null, response);
        }

        /// <summary>
        /// False until the first response opens the authentication screen; while true, later
        /// responses are treated as answers to the current challenge.
        /// </summary>
        private bool IsAuthenticating;

        async void ProcessAllChallenges(object arg1, AuthenticationResponse _response)
        {
            response = _response;
            if (!IsAuthenticating)
            {
                IsAuthenticating = true;
                var result = await _NavigationService.NavigateAsync(PageAuthenticationScreen.Authentication, animated: true);

                // The flag is reset only when navigation failed and the status is neither
                // Authenticated nor Failed, so the next response retries this first branch.
                if (!result.Success && response.Status != AuthenticationStatus.Authenticated && response.Status != AuthenticationStatus.Failed)
                    IsAuthenticating = false;
            }
            else
            {
                // With three challenges, an index of 3 means every challenge has been passed.
                if (challengeIndex >= response.Challenges.SecurityChallenges.Count)
                {
                    IsAuthenticating = false;
                    await Task.Delay(300);
                    notificationCommand.Execute(null);
                }
                else
                {
                    // Skips informational entries, which need no answer; with Information,
                    // Information, Out_of_Band and index 0, the loop stops at 2.
                    // ElementAtOrDefault returns null past the end, which also ends the loop.
                    while (response.Challenges.SecurityChallenges.ElementAtOrDefault(challengeIndex) != null && response.Challenges.SecurityChallenges[challengeIndex].InputType == ChallengeDataType.Information)
                        challengeIndex++;

                    // The current challenge counts as answered only when both the rehydrate and
                    // rehydrate.verified.wire message codes are present; rehydrate alone leaves
                    // hasbeenAnswered null.
                    var hasbeenAnswered = response.Information.Messages.Find((message) => message.Code.Equals("rehydrate"));

                    if (hasbeenAnswered != null)
                        hasbeenAnswered = response.Information.Messages.Find((message) => message.Code.Equals("rehydrate.verified.wire"));

                    if (response.Challenges.SecurityChallenges.ElementAtOrDefault(challengeIndex) != null && hasbeenAnswered == null)
                    {
                        switch (response.Challenges.SecurityChallenges[challengeIndex].InputType)
                        {
                            case ChallengeDataType.Out_of_Band:
                                await _NavigationService.NavigateAsync(PageAuthenticationScreen.Organizer, animated: true);
                                return;
                            default:
                                await _NavigationService.NavigateAsync(PageAuthenticationScreen.Authentication, animated: true);
                                return;
                        }
                    }
                    else
                    {
                        // Skips this challenge and re-enters with a Challenged copy of the
                        // response; IsAuthenticating stays true, so the call lands in this branch
                        // again at the next index until the index passes the end.
                        challengeIndex++;
                        ProcessAllChallenges(
                            null,
                            new AuthenticationResponse
                            {
                                Status = AuthenticationStatus.Challenged,
                                TransactionId = response.TransactionId,
                                Transaction = response.Transaction,
                                Challenges = response.Challenges,
                                Information = response.Information
                            }
                        );
                    }
                }
            }
        }

        /// <summary>
        /// Clears the busy state that the constructor sets.
        /// </summary>
        void StopLoading()
        {
            IsBusy = false;
        }
    }
}
