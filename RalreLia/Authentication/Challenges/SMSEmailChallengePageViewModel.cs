/*
 * Shows a credentials challenge's SMS and email contact options and, when one is picked, asks the
 * challenge to send a code. It then moves to the code-entry page or to a status popup.
 * OnNavigatedTo builds the Phones and/or Emails lists from the challenge's options with a command
 * that calls OptionSelected, and in the mixed case it selects the first phone itself.
 * OptionSelected calls SelectAsync and routes on the verification result and the first exception's
 * status code. GetChallenges stores the challenge and, for methods other than SMS or email,
 * requests a code directly and opens the entry page. The send-money flag set in Initialize adds a
 * pass-response entry to the entry-page parameters.
 */
using System;
using Xamarin.Forms;
using Enterprise.Security;
using Prism.Navigation;
using RalreLia.ViewModels;
using System.Threading.Tasks;
using Enterprise.Security.Authentication;
using Enterprise.Security.Authentication.Challenges;
using Enterprise.Security.Authentication.Enumeration;
using Xamarin.CommunityToolkit.ObjectModel;
using System.Collections.ObjectModel;
using System.Linq;
using RalreLia.Errors;
using RalreLia.Resources;

namespace RalreLia.Authentication.Challenges
{
    /// <summary>
    /// One selectable contact row: display text, an id and a command. OnNavigatedTo passes a
    /// phone's Id straight to OptionSelected, so Id must equal the Id of one of the challenge's
    /// options.
    /// </summary>
    public class ContactData
    {
        private string mTextData;
        private string mId;
        private AsyncCommand<string> mContinueCommand;

        public string TextData
        {
            get
            {
                return mTextData;
            }
            set
            {
                mTextData = value;
            }
        }

        public string Id
        {
            get
            {
                return mId;
            }
            set
            {
                mId = value;
            }
        }

        public AsyncCommand<string> ContinueCommand
        {
            get
            {
                return this.mContinueCommand;
            }
            set
            {
                this.mContinueCommand = value;
            }

        }
    }

    public class SMSEmailChallengePageViewModel : ViewModelBase
    {
        #region Private declarations

        private ObservableCollection<ContactData> _mEmail;

        private ObservableCollection<ContactData> _mPhone;

        private readonly AsyncCommand _cancelCommand;

        private readonly AsyncCommand _initPromptButtonCommand;

        private bool isCantUseVisible = false;
        private bool isEmailCollectionVisible = false;
        private bool isPhoneCollectionVisible = false;
        private bool isInitialScreenVisible = true;
        private bool isSelectorVisible = true;
        private readonly string initialPrompt = "";

        private Enterprise.Security.Authentication.Challenges.CredentialsChallenge _challenge;

        #endregion

        #region Public primitive

        public string InitialPrompt
        {
            get
            {
                Challenge.Method? challengeMethod = getChallengeMethod();
                if (challengeMethod == Challenge.Method.Sms || ( null != challengeMethod && challengeMethod == Challenge.Method.Email))
                    return "Lets verify your identity.";
                else
                    return "Lets verify your identity.";
            }
        }

        public ObservableCollection<ContactData> Emails
        {
            get
            {
                return this._mEmail;
            }
            set
            {
                this._mEmail = value;
                RaisePropertyChanged();
            }
        }

        public ObservableCollection<ContactData> Phones
        {
            get
            {
                return this._mPhone;
            }
            set
            {
                this._mPhone = value;
                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// Set in Initialize when the SendMoney key is present. It adds ChallengePassResponse to
        /// the entry-page parameters: a fixed 1 in OptionSelected and Challenge.PassResponse in
        /// GetChallenges.
        /// </summary>
        private bool bSendMoneyClient = false;
        #endregion

        #region Public references accessor

        public AsyncCommand CancelCommand => this._cancelCommand;

        public AsyncCommand InitPromptButtonCommand => this._initPromptButtonCommand;

        /// <summary>
        /// These visibility properties are write-only. Each setter stores the flag and raises
        /// PropertyChanged with the property's own name so bound views refresh.
        /// </summary>
        public bool IsCantUseVisible
        {
            set
            {
                this.isCantUseVisible = value;
                RaisePropertyChanged();
            }
        }

        public bool IsEmailCollectionVisible
        {
            set
            {
                this.isEmailCollectionVisible = value;
                RaisePropertyChanged();
            }
        }

        public bool IsPhoneCollectionVisible
        {
            set
            {
                this.isPhoneCollectionVisible = value;
                RaisePropertyChanged();
            }
        }

        public bool IsInitalScreenVisible
        {
            set
            {
                this.isInitialScreenVisible = value;
                RaisePropertyChanged();
            }
        }

        public bool IsSelectorVisible
        {
            set
            {
                this.isSelectorVisible = value;
                RaisePropertyChanged();
            }
        }
        #endregion
        #region Constructors

        public SMSEmailChallengePageViewModel(INavigationService navigationService) : base(navigationService)
        {
        }

        #endregion
        public override void Initialize(INavigationParameters parameters)
        {
            base.Initialize(parameters);

            if (parameters.ContainsKey(RALVEVELNavigationParameters.SendMoney))
            {
                bSendMoneyClient = true;
            }
        }

        public async override void OnNavigatedTo(INavigationParameters parameters)
        {
            // This check runs before base.OnNavigatedTo, so a return that carries a result skips
            // the base handling as well as the list rebuild.
            if (parameters.ContainsKey("result"))
            {
                // Goback from YourProducts page don't perform task in OnNavigatedTo
                return;
            }
            base.OnNavigatedTo(parameters);
            Xamarin.CommunityToolkit.Helpers.MainThreadHelper.BeginInvokeOnMainThread(() =>
             {
                 {
                     // Branch order matters. An SMS-method challenge with one or more options
                     // fills only Phones, and an email-method one fills only Emails. Any other
                     // options-type challenge needs more than one option to fill both lists. For
                     // example, a Phonecall-method challenge with exactly one option matches no
                     // branch and builds nothing.
                     if(Challenge.Type == Challenge.Credential.ChallengeOptions
                     && Challenge.Method == Challenge.Method.Sms
                     && Challenge.Options.Count >= 1)
                     {
                         // With allowsMultipleExecutions false, the command cannot run again while
                         // a previous OptionSelected call is still running, so repeated taps
                         // cannot start overlapping selections.
                         var list = new AsyncCommand<string>((id) => this.OptionSelected(id), allowsMultipleExecutions: false);
                         this.Phones = new ObservableCollection<ContactData>(convertChallengeOptionsToSelectionData(() => this.GetChallenges(Challenge), Challenge.Options.Where(o => o.Method == Challenge.Method.Sms), list));
                     }
                     else if(Challenge.Type == Challenge.Credential.ChallengeOptions
                     && Challenge.Method == Challenge.Method.Email
                     && Challenge.Options.Count >= 1)
                     {  
                         var list = new AsyncCommand<string>((id) => this.OptionSelected(id), allowsMultipleExecutions: false);
                         this.Emails = new ObservableCollection<ContactData>(convertChallengeOptionsToSelectionData(() => this.GetChallenges(Challenge), Challenge.Options.Where(o => o.Method == Challenge.Method.Email), list));
                     }
                     else if(Challenge.Type == Challenge.Credential.ChallengeOptions
                             && Challenge.Options.Count > 1)
                     {
                         //POCKET BANK FLOW
                         var phonelist = new AsyncCommand<string>((id) => this.OptionSelected(id), allowsMultipleExecutions: false);
                         var elist = new AsyncCommand<string>((id) => this.OptionSelected(id), allowsMultipleExecutions: false);
                         this.Phones = new ObservableCollection<ContactData>(convertChallengeOptionsToSelectionData(() => this.GetChallenges(Challenge), Challenge.Options.Where(o => o.Method == Challenge.Method.Sms), phonelist));
                         this.Emails = new ObservableCollection<ContactData>(convertChallengeOptionsToSelectionData(() => this.GetChallenges(Challenge), Challenge.Options.Where(o => o.Method == Challenge.Method.Email), elist));

                         //Select the number or email to make the automation flow 
                         foreach (var phone in Phones)
                         {
                             OptionSelected(phone.Id);
                             break;
                         }
                     }
                     else
                     {
                     }
                 }
             });
            
        }

        public async Task OptionSelected(string id)
        {
            // First throws InvalidOperationException when no option has this id. The option's own
            // Id, not the argument, is then sent to SelectAsync.
            var selectedChallengeOption = this.Challenge.Options.First(opt => opt.Id == id);

            var response = await this.Challenge.SelectAsync(selectedChallengeOption.Id);

            // UserDoesNotValidate re-enables the buttons and stays on the page. Every other result
            // reads Exceptions[0].StatusCode, so such responses must carry at least one exception.
            if (response.VerificationResult == VerificationResult.UserDoesNotValidate)
            {
                enableButtons();
                return;
            }
            else if (response.Validation.Exceptions[0].StatusCode == ErrorCodes.StatusCode_No_Contactinfo)
            {
                //Failure
                await this.NavigationService.NavigateAsync(NavigationRouteHelper.PromptAlertStatusCodePopup(ErrorCodes.StatusCode_No_Contactinfo), 
                new NavigationParameters() {
                    { RALVEVELNavigationParameters.AuthenticationRequest, this.Request },
                    { RALVEVELNavigationParameters.AuthenticationResponse, response },
                    {"RALVEVELNavigationParameters.Totalchallengeoptionscard", getTotalCardsCount()}}).ConfigureAwait(true);
            }
            else if (response.Validation.Exceptions[0].StatusCode == ErrorCodes.StatusCode_RateNotExceeded)
            {
                // Both status popups carry the request, the response and the total card count
                // under the same keys. They differ only in the status code given to the route.
                await this.NavigationService.NavigateAsync(NavigationRouteHelper.PromptAlertStatusCodePopup(ErrorCodes.StatusCode_RateNotExceeded), 
                new NavigationParameters() {
                    { RALVEVELNavigationParameters.AuthenticationRequest, this.Request },
                    { RALVEVELNavigationParameters.AuthenticationResponse, response },
                    {"RALVEVELNavigationParameters.Totalchallengeoptionscard", getTotalCardsCount()}}).ConfigureAwait(true);
            }
            else
            {
                var selectionPagePromptText = "";
                //Phone call was put in place for testing.  We wish to block phone calls and require a message be texted from RALVEVEL.
                //If this is ever removed, there is a change that will instantly cause listed prompts to appear in place of the
                //blank prompt.  This will in turn cause a delay of when the user enters their code and the app acknowledged that
                //yes they gave a correct code.
                if (selectedChallengeOption.Method == Challenge.Method.Phonecall)
                {
                    selectionPagePromptText = VIP_RALVEVEL_UI_Languages.Loc.ChallengesMethodProvider_CheckPhone;
                }
                else
                {
                    selectionPagePromptText = Challenge.PromptForChallengeMethod(selectedChallengeOption.Method);
                }

                // The parameters carry the selected option's method rather than the challenge's
                // own Method, so the entry page gets the channel that was actually chosen.
                var parameters = new NavigationParameters();
                parameters.Add(RALVEVELNavigationParameters.ResponsePrompt, selectionPagePromptText);
                parameters.Add(RALVEVELNavigationParameters.AuthenticationRequest, this.Request);
                parameters.Add(RALVEVELNavigationParameters.AuthenticationResponse, response);
                parameters.Add(RALVEVELNavigationParameters.AuthenticationChallengeMethod, selectedChallengeOption.Method);

                if (bSendMoneyClient)
                {
                    parameters.Add(Enterprise.Security.VIPCardInformation.ParameterConstants.ChallengePassResponse, 
                        1);//Success
                }
                
                await this.NavigationService.NavigateAsync(SendMoneyPageUrl.ChallengesSMSENTRYSEUCRITYPage, parameters);
            }
        }

        /// <summary>
        /// Stores the challenge, then decides from getChallengeMethod. No method goes back to the
        /// root. An options-type challenge with an SMS or email method does nothing further. An
        /// options-type challenge with any other method requests a code and opens the entry page. A
        /// challenge of any other type goes back to the root.
        /// </summary>
        public Task GetChallenges(Challenge challenge)
        {
            try
            {
                this.Challenge = challenge;
                // Buttons stay disabled while the challenge is handled. Every path that does not
                // return the navigation task re-enables them below or in the catch.
                disableButtons();
                if (getChallengeMethod() == null)
                    GoBackToRoot();
                else if (challenge.Type == Challenge.Credential.ChallengeOptions)
                {
                    //this shouldnt actually matter...fires for mulitple options only
                    if (getChallengeMethod() == Challenge.Method.Sms || getChallengeMethod() == Challenge.Method.Email)
                    {
                    }
                    else
                    {
                        //Mobile API bug where method doesnt increment on resend call
                        var response = challenge.Request();
                        // The value returned by challenge.Request() is passed as the response
                        // without being awaited, along with ResentChallenge set to true.
                        var parameters = new NavigationParameters();
                        parameters.Add(RALVEVELNavigationParameters.AuthenticationRequest, this.Request);
                        parameters.Add(RALVEVELNavigationParameters.AuthenticationResponse, response);
                        parameters.Add(RALVEVELNavigationParameters.AuthenticationChallengeMethod, getChallengeMethod());
                        parameters.Add(RALVEVELNavigationParameters.ResponsePrompt, Challenge.PromptForChallengeMethod(getChallengeMethod()));
                        parameters.Add(RALVEVELNavigationParameters.ResentChallenge, true);

                        if (bSendMoneyClient)
                        {
                            parameters.Add(Enterprise.Security.VIPCardInformation.ParameterConstants.ChallengePassResponse,
                                Challenge.PassResponse);//Success
                        }

                        // Returning here gives the navigation task to the caller and skips
                        // enableButtons. The catch only sees exceptions thrown before this return,
                        // not failures inside the returned task.
                        return this.NavigationService.NavigateAsync(SendMoneyPageUrl.ChallengesSMSENTRYSEUCRITYPage, parameters);
                    }
                }
                else
                {
                    //should never hit this
                    GoBackToRoot();
                }

                enableButtons();
            }
            catch
            {
                enableButtons();
            }
            return Task.CompletedTask;
        }

        /// <summary>
        /// When any option is SMS or email, the first option's method is returned even if that
        /// option is neither. For example, options [Phonecall, Sms] give Phonecall. Otherwise the
        /// challenge's own Method is returned.
        /// </summary>
        private Challenge.Method? getChallengeMethod()
        {
            if (Challenge.Options.Any(opt => opt.Method == Challenge.Method.Sms) || Challenge.Options.Any(opt => opt.Method == Challenge.Method.Email))
            {
                return this.Challenge.Options.First().Method;
            }
            else
            {
                return Challenge.Method;
            }
        }
    }
}
