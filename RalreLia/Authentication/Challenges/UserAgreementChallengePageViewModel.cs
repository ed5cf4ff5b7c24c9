/*
 * Backs the user agreement page. When the page is navigated to, it runs the base class's page
 * routing, then finds the terms-and-conditions announcement for the current culture's language and
 * shows its agreement text. Loading and back-navigation flags are shared state across the
 * lifecycle: loading is on during the lookup and off afterwards, and back navigation stays off
 * until the user picks Cancel or Accept. Both commands turn back navigation on again, move
 * backward or forward, and send the navigation result to the same transition handler.
 */
using Enterprise.Constants.Errors;
using Enterprise.Navigation.Parameters;
using Enterprise.Portable.Extensions;
using Enterprise.Portable.Extensions.FontAwesomeShims;
using Enterprise.Portable.Logging;
using Enterprise.Security.Authentication.Challenges;
using FontAwesome;
using Prism.Navigation;
using Plugin.FirebasePushNotification;
using System;
using System.Threading.Tasks;
using Enterprise.Annoucements.Models;
using Xamarin.CommunityToolkit.ObjectModel;
using Enterprise.Core.Interfaces;
using Enterprise.Portable.Extensions.Messaging;
using System.Linq;
using RalreLia.Constants;
using RalreLia.ViewModels;
using System.Globalization;

namespace RalreLia.Authentication.Challenges
{

    #region Nested Types

    /// <summary>
    /// User agreement.
    /// </summary>
    public class UserAgreementChallengePageViewModel : ViewModelBase
    {
        #region Constructors

        /// <summary>
        /// The constructor with parameters.
        /// </summary>
        /// <param name="navigationService">
        /// The navigation service.
        /// </param>
        public UserAgreementChallengePageViewModel( INavigationService navigationService ) : base( navigationService, LogManager.GetCurrentClassLogger() )
        {
            // Each command wraps a private async method, so one tap awaits the whole navigation
            // and its result handling.
            CancelCommand = new AsyncCommand( async () => await Cancel() );
            AcceptCommand = new AsyncCommand( async () => await Accept() );
        }
        
        #endregion

        #region Fields

        /// <summary>
        /// Holds the agreement text; it stays unset when no matching announcement is found or the
        /// lookup throws.
        /// </summary>
        private string _verbageText;

        /// <summary>
        /// Gets or sets the verbage text string.
        /// </summary>
        public string VerbageText
        {
            get => _verbageText;
            set => SetProperty( ref _verbageText, value );
        }

        private readonly AsyncCommand _cancelCmd;

        /// <summary>
        /// Gets the cancel command.
        /// </summary>
        public AsyncCommand CancelCommand { get; }

        private readonly AsyncCommand _acceptCmd;

        /// <summary>
        /// Gets the accept command.
        /// </summary>
        public AsyncCommand AcceptCommand { get; }

        private string _urlString;

        /// <summary>
        /// Sets the current url string property.
        /// </summary>
        public string UrlString
        {
            set => SetProperty( ref _urlString, value );
        }

        private double _buttonSize;

        /// <summary>
        /// Sets the current buttonSize property.
        /// </summary>
        public double ButtonSize
        {
            set => SetProperty( ref _buttonSize, value );
        }

        private CredentialsChallenge _challenge; 

        #endregion

        #region Methods

        #region Lifecyle

        /// <summary>
        /// Initializes lifecycle elements.
        /// </summary>
        /// <param name="parameters">
        /// The parameters.
        /// </param>
        public override void Initialize( INavigationParameters parameters )
        {
            base.Initialize( parameters );
        }

        /// <summary>
        /// The invoke when navigated to.
        /// </summary>
        /// <param name="parameters">
        /// The lifecyle navigation parameters.
        /// </param>
        public override async void OnNavigatedTo( INavigationParameters parameters )
        {
            base.OnNavigatedTo( parameters );
            // The routing result is handled before the agreement is loaded, so the transition
            // handler runs whatever the lookup finds.
            var result = await PushAppropriatePage( parameters );
            ProcessTransitionHandler( result );
            GetAppAgreementLanguage();
            ButtonSize = 180;
            // The lookup also clears the loading flag on both its normal and exception paths; this
            // line clears it once more after the button size is set.
            IsLoading = false;
            IsBackNavigationEnabled = false;
            
        }

        /// <summary>
        /// Picks one announcement from the localized set and stores it in the app context before
        /// the agreement text is read; a null set leaves the text unchanged.
        /// </summary>
        private void GetAppAgreementLanguage( )
        {
            try
            {
                LoadingTitle = "Fetching Latest Agreement";
                IsLoading = true;
                var annDic = AnnouncementService.GetLocalizedAnnouncements();
                if (annDic != null)
                {
                    var annList = annDic.ToList();
                    var culture = CultureInfo.CurrentCulture;
                    // Only the parent culture's English name is checked: for "en-US" the parent is
                    // "en", named "English", so English is chosen; for "fr-FR" the parent is
                    // "French", so Spanish is chosen, as it is for any non-English culture.
                    AppAgreementLanguage  cultureLanguage = culture.Parent.EnglishName.Equals("English") ? AppAgreementLanguage.English : AppAgreementLanguage.Spanish;
                    // List.Find returns the first match in dictionary order, or a default pair
                    // with a null Value when nothing matches.
                    var termsCondAnnouncements = annList.Find(s => {
                        if (s.Value.AnnouncementType.Equals(AnnouncementType.TermsAndConditions) && s.Value.Language == cultureLanguage)
                            return true;
                        else
                            return false;
                    });

                    // A default pair from Find fails this check, so both the context and the text
                    // keep their old values.
                    if(termsCondAnnouncements.Value != null) {
                        AppContext.AnnouncementConfiguration = termsCondAnnouncements.Value;
                        VerbageText = UserAgreementService.GetUserAgreement();
                    }        
                        
                }
                IsLoading = false;
                IsBackNavigationEnabled = false;
            }
            catch(Exception ex)
            {
                // Any exception from the lookup only clears the loading flag; the agreement text
                // keeps its last value.
                IsLoading = false;
                
            }
            
        }

        /// <summary>
        /// Destructs lifecycle elements.
        /// </summary>
        public override void Destroy()
        {
            base.Destroy();
        }  

        #endregion

        #region Async

        /// <summary>
        /// Cancel this instance.
        /// </summary>
        private async Task Cancel()
        {
            // Back navigation is switched on first because OnNavigatedTo and the lookup both
            // turned it off.
            IsBackNavigationEnabled = true;
            var result = await GoBack();
            ProcessTransitionHandler( result );
        }

        /// <summary>
        /// Accept this instance.
        /// </summary>
        private async Task Accept()
        {
            // Accept follows the same order as Cancel but moves forward, and its result goes to
            // the same handler.
            IsBackNavigationEnabled = true;
            var result = await GoForward();
            ProcessTransitionHandler( result );
        }

        #endregion

        #endregion
    } 

    #endregion
}
