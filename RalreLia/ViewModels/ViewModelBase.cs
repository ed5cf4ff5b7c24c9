/*
 * Base class for the app's Prism view models: it receives the navigation service, and optionally
 * the event aggregator, through its constructor and wraps common navigations as protected helpers.
 * Most helpers build a NavigationParameters set under string keys and navigate to a page by name,
 * such as WebPage, DMErrorPage, MessagePage or the login page, so the keys must match what the
 * target view model reads. Initialize records the device ID, so derived overrides such as the web
 * page view model's call base.Initialize. GotoPage and ShowMessage log failures rather than
 * throwing.
 */
using System;
using System.Xml.Serialization;
using Xamarin.CommunityToolkit.ObjectModel;
using Xamarin.Essentials;
using Xamarin.Forms;
using Core;
using Core.Config;
using Prism.Navigation;
using Prism.Events;
using Prism.Mvvm;
using System.Threading.Tasks;
using RalreLia.Helpers;
using System.Runtime.CompilerServices;
using RalreLia.Authentication;
using FFImageLoading.Svg.Forms;

namespace RalreLia.ViewModels
{
    public partial class ViewModelBase : BindableBase, INavigationAware, INavigatedAware, IDestructible, IInitialize
    {

        #region INavigationAware - IDestructible - IInitialize implementation
        public virtual void OnNavigatedFrom(INavigationParameters parameters)
        {
        }

        public virtual void OnNavigatedTo(INavigationParameters parameters)
        {
        }

        public virtual void Destroy()
        {
        }

        #endregion

        #region INavigationAware - IDestructible - IInitialize implementation
        /// <summary>
        /// Sets the device ID to "iOS-" followed by the device model on every page initialization.
        /// For example, a model of "iPhone12,1" gives "iOS-iPhone12,1". The prefix is fixed
        /// whatever platform runs the code.
        /// </summary>
        public virtual void Initialize(INavigationParameters parameters)
        {
            Core.Device.DeviceHelper.SetDeviceID("iOS-" + DeviceInfo.Model);
        }

        #endregion
        #region Fields
        #region Services
        private INavigationService _navigationService;

        protected INavigationService NavigationService
        {
            get { return _navigationService; }
            private set { SetProperty(ref _navigationService, value); }
        }

        private IEventAggregator _eventAggregator;
        protected IEventAggregator EventAggregator
        {
            get { return _eventAggregator; }
            private set { SetProperty(ref _eventAggregator, value); }
        }
        #endregion

        /// <summary>
        /// GotoPage uses these parameters whenever a caller passes none.
        /// </summary>
        protected readonly NavigationParameters StartupParms;

        private string _title;
        public string Title
        {
            get
            {
                return _title;
            }
            set
            {
                SetProperty(ref _title, value);
            }
        }

        private bool _isActiveShimmer;
        public bool IsActiveShimmer
        {
            get
            {
                return _isActiveShimmer;
            }
            set
            {
                SetProperty(ref _isActiveShimmer, value);
            }
        }

        /// <summary>
        /// Bindable close command. It is null when the view model is built with the parameterless
        /// constructor; otherwise it is a command that goes back through NavigationService.
        /// </summary>
        public AsyncCommand BaseClose
        {
            get;
        }
        #endregion

        #region Constructor
        public ViewModelBase()
        {
            BaseClose = null;
        }

        public ViewModelBase(INavigationService navigationService)
        {
            NavigationService = navigationService;
            // GoBack is not awaited here, so the command's task completes at once while the back
            // navigation carries on.
            BaseClose = new AsyncCommand(() => { GoBack(); return Task.CompletedTask; });
        }

        public ViewModelBase(INavigationService navigationService,IEventAggregator eventAggregator)
        {
            // Assigns the backing fields directly rather than through the setters, so no
            // PropertyChanged is raised for them.
            _navigationService = navigationService;
            _eventAggregator = eventAggregator;
            BaseClose = new AsyncCommand(() => { GoBack(); return Task.CompletedTask; });
        }
        #endregion

        protected NavigationParameters Nullparm
        {
            get;
        }

        private async void GoBack()
        {
            await NavigationService.GoBackAsync();
        }                

        /// <summary>
        /// Navigates to a page using the Prism navigation service.
        /// </summary>
        /// <param name="sPage">The destination page path and name</param>
        /// <param name="parms">Optional navigation parameters</param>
        protected async Task GotoPage(string sPage, NavigationParameters parms = null)
        {

            // Starts as an empty result so the variable is assigned before the try. It is replaced
            // by the awaited navigation result unless NavigateAsync throws.
            INavigationResult navResult = new NavigationResult();
            try
            {
                if (parms != null)
                {
                    navResult = await NavigationService.NavigateAsync(sPage, parms);
                }
                else
                {
                    navResult = await NavigationService.NavigateAsync(sPage, StartupParms);
                }
                // A failed navigation is only logged at error level. Neither this case nor an
                // exception reaches the caller, whose task completes normally.
                if (navResult.Success == false)
                {
                    SYMEREXLogging.WriteSYMEREXLog("Navigation Result.Success == false", SelbetiaLoggingConfiguration.LogLevelValue.LogLevelError);
                }
            }
            catch (Exception e1)
            {
                SYMEREXLogging.WriteSYMEREXLog(nameof(GotoPage) + ": " + e1.Message, SelbetiaLoggingConfiguration.LogLevelValue.LogLevelError);
            }

        }

        /// <summary>
        /// Direct navigation to the Login page
        /// </summary>
        protected async Task NavigateToLogin()
        {
            NavigationParameters parms = new NavigationParameters();
            // The login page receives this fixed text under the Message key, whatever the caller's
            // reason for sending the user to login.
            parms.Add("Message", "You have been logged out of your premier account as a result of too many failed login attempts.");
            INavigationResult navResult = await NavigationService.NavigateAsync(nameof(RalreLia.Authentication.LoginPage), parms);
        }      

        protected async Task ShowToastMessage(SYMEREXResponse toastMessageInfo, Action exitAction)
        {

            // Waits 1500 ms (1.5 s) before invoking exitAction, which must be non-null; a null
            // makes the returned task fault.
            await Task.Delay(1500);

            exitAction();
        }
        protected async Task NavigateToContactInfoPage()
        {
            var navigationParameters = new NavigationParameters();
            // Sends an empty parameter set, so the target page receives no keys.
            var navigationRequest = new NavigationRequest(SytadorPrismWebPageViewModel.CONTACT_INFO_UPDATE_PAGE, navigationParameters);
            await NavigationService.NavigateAsync(navigationRequest);
        }

        protected async Task ShowToastMessage(ContactInfoUpdateMessage toastMessageInfo)
        {
            var navigationParameters = new NavigationParameters();

            // The key is the runtime type name. A receiver that looks for the
            // ContactInfoUpdateMessage key therefore finds the message only when the object is
            // exactly that type, not a subclass.
            navigationParameters.Add(toastMessageInfo.GetType().Name, toastMessageInfo);
            navigationParameters.Add(Xamarin.CommunityToolkit.Core.Constants.PopupViewModel.IgnoreBackgroundTapKey, 1);
            var navigationRequest = new NavigationRequest(RalreLia.Authentication.LoginPageViewModel.MESSAGE_MODAL_PAGE, navigationParameters, true);

            await NavigationService.NavigateAsync(navigationRequest);
        }

        protected void ShowMessage(string messageKey, object messageInfo)
        {

            // Queues the work on the UI thread and returns at once. The navigation to MessagePage
            // happens later, and any exception from it is logged at error level instead of
            // reaching the caller, so this can be called from a background thread.
            MainThread.BeginInvokeOnMainThread(async () =>
            {
                try
                {
                    await ShowMessageAsync(messageKey, messageInfo);
                }
                catch (Exception e1)
                {
                    SYMEREXLogging.WriteSYMEREXLog(nameof(ShowMessage) + ": " + e1.Message, SelbetiaLoggingConfiguration.LogLevelValue.LogLevelError);
                }
            });

        }

        /// <summary>
        /// T is inferred as object from ShowMessage, so the value is stored under messageKey
        /// exactly as it was passed.
        /// </summary>
        private async Task ShowMessageAsync<T>(string messageKey, T messageInfo)
        {
            NavigationParameters parms = new NavigationParameters();
            parms.Add(messageKey, messageInfo);

            INavigationResult navResult = await NavigationService.NavigateAsync("MessagePage", parms);
        }

        protected async Task PerformMessageCommand(string moduleName, bool isSMSRequired, NavigationParameters navParams)
        {
            // Navigates straight to the page named by moduleName and passes navParams unchanged.
            INavigationResult navResult = await NavigationService.NavigateAsync(moduleName, navParams);
        }

        protected void ActivateAlert(string _titleText,
                                                  string _message,
                                                  string _message2,
                                                  TextAlignment _body2TextAlignment,
                                                  string _accept,
                                                  string _cancel,
                                                  string _exitText,
                                                  Style _body2Style)
        {
            // Runs ActivateAlertAsyc on a thread-pool thread and returns without waiting. The
            // caller cannot tell when the alert finishes and receives no exception from it.
            Task.Run(() => { ActivateAlertAsyc(_titleText, _message, _message2, _body2TextAlignment, _accept, _cancel, _exitText, _body2Style); });

        }

        protected async Task DisplayError(string errorText, string exitText)
        {
            NavigationParameters parms = new NavigationParameters();
            // ErrorMessage and ButtonText are the keys under which DMErrorPage receives the body
            // text and the button label.
            parms.Add("ErrorMessage", errorText);
            parms.Add("ButtonText", exitText);
            parms.Add(Xamarin.CommunityToolkit.Core.Constants.PopupViewModel.IgnoreBackgroundTapKey, 1);
            INavigationResult navResult = await NavigationService.NavigateAsync("DMErrorPage", parms);
        }

        protected async Task DisplayError_Anomaly(Core.Anomalies.Anomaly anomaly, string callType, string errorText, string exitText)
        {
            NavigationParameters parms = new NavigationParameters();
            // Telemetry for the anomaly is logged before navigating, so it is recorded even if the
            // navigation to DMErrorPage then fails.
            TelemetryHelper.LogAnomaly(anomaly, callType);

            parms.Add("ErrorMessage", errorText);
            parms.Add("ButtonText", exitText);
            parms.Add(Xamarin.CommunityToolkit.Core.Constants.PopupViewModel.IgnoreBackgroundTapKey, 1);
            INavigationResult navResult = await NavigationService.NavigateAsync("DMErrorPage", parms);
        }

        /// <summary>
        /// Displays a WebView page that hosts a Sytador mobile page.
        /// </summary>
        /// <param name="sTitle">The page title</param>
        /// <param name="sUrl">The page URI</param>
        /// <param name="bDoneButton">True to show the Done button that navigates back to the previous page.</param>
        /// <param name="bBackButton">True to show the back button.</param>
        protected async Task DisplayWebPage(string sTitle, string sUrl, bool bDoneButton, bool bBackButton)
        {
            NavigationParameters parms = new NavigationParameters();
            parms.Add("Title", sTitle);
            // URL, bDoneButton and bBackButton are the keys
            // SytadorPrismWebPageViewModel.Initialize reads. The flags are stored as bool to match
            // its TryGetValue<bool> calls.
            parms.Add("URL", sUrl);
            parms.Add("bDoneButton", bDoneButton);
            parms.Add("bBackButton", bBackButton);
            INavigationResult navResult = await NavigationService.NavigateAsync("WebPage", parms);
        }
    }
}
