/*
 * View model for a page that offers to add an email address during sign-in. The constructor wires
 * the save and skip commands and builds an AuthenticationClient from the device context and
 * configuration repository. Initialize then stores the incoming credentials challenge and login
 * username. When an authentication response arrives, AddEmailOfferChallengeResponse either
 * broadcasts that sign-in is allowed, or hands the response back to the client on the main thread
 * for the first questions-and-answers or always-issue challenge it finds. Any response it does not
 * handle ends in Reset on the main thread.
 */
using System;
using System.Linq;

using Xamarin.Forms;
using Xamarin.CommunityToolkit.ObjectModel;

using Prism.Navigation;

using Newtonsoft.Json;

using Enterprise.Security.Authentication.Challenges;
using Enterprise.Security.Authentication;

using RalreLia.Services;
using RalreLia.Helpers;
using RalreLia.ViewModels;
using RalreLia.Messages;
using RalreLia.Exceptions;
using RalreLia.Attributes;
using RalreLia.Rest.Model;
using RalreLia.Rest;
using System.Runtime.CompilerServices;

#nullable enable

namespace RalreLia.Authentication.Challenges
{
    /// <summary>
    /// Represents the process of adding, validating, and storing a user's email address
    /// </summary>
    public partial class AddEmailOfferChallengePageViewModel : ViewModelBase
    {
        /// <summary>
        /// Backing field for EmailErrorText, despite its name.
        /// </summary>
        private string? eCodeText;
        private bool eIsEmailInValid = false;
        private readonly AsyncCommand saveEmailCommand;
        private readonly AsyncCommand skipEmailCommand;
        private string? eMailAddressText;
        private string? eMailNickNameText;
        private readonly EMailValidationHelper _eMailValidationHelper;
         private string? loginUsername;

         /// <summary>
         /// Challenge this page works with: set from navigation parameters in Initialize, and
         /// replaced when a response carries a questions-and-answers challenge.
         /// </summary>
         private Enterprise.Security.Authentication.Challenges.CredentialsChallenge? _issued;
         /// <summary>
         /// Created once in the constructor and reused for every follow-up response this page
         /// processes.
         /// </summary>
         private readonly AuthenticationClient client;

         /// <summary>
         /// Gets or sets the challenge error text.
         /// </summary>
        public string? EmailErrorText
         {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { SetData(ref eCodeText, value); }
         }

        /// <summary>
        /// Gets or sets the challange in invalid state.
        /// </summary>
        public bool IsEmailInValid
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { SetData(ref eIsEmailInValid, value); }
        }

        /// <summary>
        /// Gets the save email command.
        /// </summary>        
        public AsyncCommand SaveEmailCommand
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return saveEmailCommand; }
        }
        
        /// <summary>
        /// Gets the skip email command.
        /// </summary>
        public AsyncCommand SkipEmailCommand
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return skipEmailCommand; }
        }

        /// <summary>
        /// Gets or sets the email address
        /// </summary>
        public string? EMailAddressText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { SetData(ref eMailAddressText, value); }
        }
        /// <summary>
        /// Gets or sets the email nickname
        /// </summary>
        public string? EMailNickNameText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { SetData(ref eMailNickNameText, value); }
        }
        /// <summary>
        /// Initializes a new instance of the <see cref="AddEmailOfferChallengePageViewModel"/> class.
        /// </summary>
        /// <param name="navigationService">Navigation service.</param>      
        [MethodImpl(MethodImplOptions.NoInlining)]
        public AddEmailOfferChallengePageViewModel(INavigationService navigationService) : base(navigationService)
        {
            // Both commands only forward to SkipEmail and SaveEmail, so their behaviour lives in
            // those methods.
            skipEmailCommand = new AsyncCommand(async () => await SkipEmail());
            saveEmailCommand = new AsyncCommand(async () => await SaveEmail());
            _eMailValidationHelper = new EMailValidationHelper();
            
            // Both dependencies are resolved from the Xamarin.Forms DependencyService registry
            // when the view model is constructed.
            client = new AuthenticationClient(
                global::Xamarin.Forms.DependencyService.Get<IDeviceContext>(),
                global::Xamarin.Forms.DependencyService.Get<IConfigurationRepository>());
        }

        /// <summary>
        /// Add email response.
        /// </summary>
        /// <param name="arg1">Arg1.</param>
        /// <param name="response">Response.</param>     
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AddEmailOfferChallengeResponse(object arg1, AuthenticationResponse response)
        {
            // Ends the loop at the first matching challenge and decides whether Reset runs at the
            // end.
            bool bResponseHandled = false;
            // On Allow this flag stays false, so Reset is also queued after the allowed message is
            // sent.
            if (response.Status == AuthenticationResponseStatus.Allow)
            {
                MessageService.Instance.SendMessage<AuthenticationAllowedMessage>(
                    new AuthenticationAllowedMessage());
            }
            else
            {
                // Count() and ElementAt(i) walk the sequence by index. For challenges [Other,
                // AlwaysIssue, QuestionsAndAnswers], the loop stops at index 1, and the
                // questions-and-answers entry is never examined.
                for (int i = 0; !bResponseHandled && i < response.Challenges.Count(); i++)
                {
                    // Matching compares the runtime type's simple name with the ChallengeTypeNames
                    // constants, not the type itself.
                    if (response.Challenges.ElementAt(i).GetType().Name == ChallengeTypeNames.QuestionsAndAnswers)
                    {
                        _issued = response.Challenges.ElementAt(i) as QuestionsAndAnswersChallenge;
                        // The work is marshalled to the UI thread because it navigates. The page
                        // goes back only when ProcessResponse returns true, and otherwise stays
                        // where it is.
                        Device.BeginInvokeOnMainThread(async () =>
                        {
                            if (await client.ProcessResponse(response) == true)
                                await NavigationService.GoBackAsync();
                        });

                        // Set after queuing, so this response is treated as handled even if
                        // ProcessResponse later returns false.
                        bResponseHandled = true;
                    }
                    else if (response.Challenges.ElementAt(i).GetType().Name == ChallengeTypeNames.AlwaysIssue)
                    {
                        // Handled the same way as questions-and-answers, except that _issued is
                        // left unchanged.
                        Device.BeginInvokeOnMainThread(async () =>
                        {
                            if (await client.ProcessResponse(response) == true)
                                await NavigationService.GoBackAsync();
                        });

                        bResponseHandled = true;
                    }
                }                
            }

            // Covers responses with no recognised challenge, including an empty challenge list, as
            // well as the Allow path.
            if (!bResponseHandled)
                Device.BeginInvokeOnMainThread(() => Reset());
        }

        /// <summary>
        /// Raises the navigating to event.
        /// </summary>
        /// <param name="parameters">Parameters.</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void Initialize(INavigationParameters parameters)
        {
            // Prism calls Initialize once before OnNavigatedTo, so both values are in place before
            // the page first appears.
            _issued = parameters.GetValue<CredentialsChallenge>(
                NavigationParameterKeys.CredentialsChallengeKey);
            loginUsername = parameters.GetValue<string>(
                NavigationParameterKeys.LoginUsernameKey);
        }

        /// <summary>
        /// Raises the navigated to event.
        /// </summary>
        /// <param name="parameters">Parameters.</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override async void OnNavigatedTo(INavigationParameters parameters)
        {
            // Only forwards to the base class; it adds no page-specific work.
            base.OnNavigatedTo(parameters);
        }
                
        /// <summary>
        /// Empty override, so no teardown specific to this page runs when Prism destroys it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void Destroy()
        {
        }
    }
}
