/*
 * Drives the extra-security page: it picks which texts and panels to show from a module string and
 * a StrongMFAStatus, and exposes commands for SMS setup, SMS and email verification and an
 * authenticator flow. On navigation, UpdateForNewNavigation reads the module and status from the
 * parameters or from Settings, sets the page state, may send the user back when the menu header is
 * the login page, then waits about a second. OnNavigatedTo then publishes MFARequiredPopUpEvent,
 * which this same instance subscribes to. MFARequiredRefresh therefore reloads the status from
 * Settings and reapplies the texts through UpdateStatus. sModule and strongMFAStatus are the state
 * shared across these steps.
 */
using Prism.Events;
using Prism.Navigation;
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using System.Timers;
using Core.Consumer.Security;
using RalreLia.Elnefen;
using RalreLia.Events;
using RalreLia.Helpers;
using RalreLia.Services;
using RalreLia.Services.Implements;
using RalreLia.ViewModels;
using Xamarin.CommunityToolkit.ObjectModel;
using Xamarin.Essentials;
using Xamarin.Forms.Xaml;

namespace RalreLia.SecurityPage
{
    public partial class MFARequiredPageViewModel : ViewModelBase
    {
        /// <summary>
        /// Command backing fields. Each is created on the first read of its property and reused
        /// afterwards.
        /// </summary>
        AsyncCommand toolBarCommand;
        AsyncCommand setupSMSCommand;
        AsyncCommand verifySMSCommand;
        AsyncCommand verifyEmailCommand;
        AsyncCommand<string> goOnlineAuthenticatorCommand;
        IProtectedFeature protectionFeature;
        IProtectedFeature protectionFeature2;

        string pageTitle;
        string watingTitle;
        string bottomLineText;
        string smsLine2;
        string smsButton;
        string automationIdValue;

        /// <summary>
        /// Backing fields for the setter-only visibility properties; IsCreditScoreVisible writes
        /// isCreditStackVisible.
        /// </summary>
        bool isCreditStackVisible;
        bool isDefaultTopLineVisible;
        bool isWaitingPeriodVisible;
        bool isVerifiedEmailVisible;

        NavigationMenu navMenu;
        StrongMFAStatus strongMFAStatus;
        /// <summary>
        /// Module string from the last navigation that carried one. Its content selects the branch
        /// in UpdateStatus and UpdateForNewNavigation, and it stays unchanged when a navigation has
        /// no module key.
        /// </summary>
        String sModule;

        /// <summary>
        /// Set true by the credit-score and Elnefen branches; nothing shown here resets it.
        /// </summary>
        bool bRefreshRequired;

        /// <summary>
        /// The ?? assignment builds the AsyncCommand once and returns that same instance on later
        /// reads.
        /// </summary>
        public AsyncCommand ToolBarCommand => toolBarCommand ?? (toolBarCommand = new AsyncCommand(ToolBarCommandButton));

        public AsyncCommand SetupSMSCommand => setupSMSCommand ?? (setupSMSCommand = new AsyncCommand(SetupSMs));
        public AsyncCommand VerifySMSCommand => verifySMSCommand ?? (verifySMSCommand = new AsyncCommand(VerifySMs));
        public AsyncCommand VerifyEmailCommand => verifyEmailCommand ?? (verifyEmailCommand = new AsyncCommand(VerifyEmail));
        public AsyncCommand<string> GoOnlineAuthenticatorCommand => goOnlineAuthenticatorCommand ?? (goOnlineAuthenticatorCommand = new AsyncCommand<string>(MFADelegate));

        /// <summary>
        /// Each setter stores the value and raises PropertyChanged under the property name supplied
        /// by CallerMemberName.
        /// </summary>
        public string PageTitle { get => pageTitle; set { pageTitle = value; OnPropertyChanged(); } }
        public string WatingTitle { get => watingTitle; set { watingTitle = value; OnPropertyChanged(); } }
        public string BottomLineText { get => bottomLineText; set { bottomLineText = value; OnPropertyChanged(); } }
        public string SMSLine2 { get => smsLine2; set { smsLine2 = value; OnPropertyChanged(); } }
        public string SMSButton { get => smsButton; set { smsButton = value; OnPropertyChanged(); } }

        public string AutomationIdValue { set { automationIdValue = value; OnPropertyChanged(); } }

        public bool IsCreditScoreVisible { set { isCreditStackVisible = value; OnPropertyChanged(); } }
        public bool IsDefaultTopLineVisible { set { isDefaultTopLineVisible = value; OnPropertyChanged(); } }
        public bool IsWaitingPeriodVisible { set { isWaitingPeriodVisible = value; OnPropertyChanged(); } }
        public bool IsVerifiedEmailVisible { set { isVerifiedEmailVisible = value; OnPropertyChanged(); } }

        /// <summary>
        /// The injected services are not kept. The subscription goes through the aggregator
        /// resolved from ServiceContainer, so this instance also receives the refresh it publishes
        /// itself in OnNavigatedTo.
        /// </summary>
        public MFARequiredPageViewModel(INavigationService navigationService, IEventAggregator eventAggregator)
        {
            ServiceContainer.Resolve<IEventAggregator>().GetEvent<MFARequiredPopUpEvent>().Subscribe(MFARequiredRefresh);
        }

        private void MFARequiredRefresh(MFARequiredModel obj)
        {
            Debug.WriteLine("COR-2105 MFARequiredPageViewModel.MFARequiredRefresh");
            // Handles only events flagged for refresh; a null event or MBRefresh false does
            // nothing.
            if (obj?.MBRefresh == true)
            {
                string sTemp = "";

                // IsMFAEnabled fills strongMFAStatus by reference, and the settings are copied and
                // the page updated only when it returns false. sTemp receives its module string
                // and is not used afterwards.
                if (Settings.IsMFAEnabled(ref sTemp, ref strongMFAStatus) == false)
                {
                    Settings.StrongMFAStatus = strongMFAStatus.sStrongMFAStatus;
                    Settings.VerifedEmail = strongMFAStatus.VerifiedEmail;
                    Settings.EmailVerificationInProgress = strongMFAStatus.EmailVerificationInProgress;
                    Settings.IsSMSMFAEnrolled = strongMFAStatus.IsSMSMFAEnrolled;
                    Settings.IsSMSMFA = strongMFAStatus.IsSMSMFA;
                    Settings.IsMobileNumberOnRecord = strongMFAStatus.IsMobileNumberOnRecord;
                    Settings.IsCreditScoreEnabled = strongMFAStatus.IsCreditScorePopup;
                    Settings.IsDefaultTopLineVisible = strongMFAStatus.IsDefaultTopLineVisible;
                    Settings.IsWaitingPeriodVisible = strongMFAStatus.IsWaitingPeriodVisible;
                    Settings.IsVerifiedEmail = strongMFAStatus.IsVerifiedBanner;

                    // UpdateStatus needs a module from an earlier navigation. Until a navigation
                    // has supplied one, only Settings are updated.
                    if (sModule != null && strongMFAStatus != null)
                        UpdateStatus(sModule);
                }
            }
        }

        private void UpdateStatus(string sModule)
        {
            Debug.WriteLine("COR-2105 MFARequiredPageViewModel.updateStatus - {0}", sModule);
            // These three status flags are cleared on every call, whichever branch follows.
            strongMFAStatus.EmailVerificationInProgressStatus = false;
            strongMFAStatus.smsVerificationStatus = false;
            strongMFAStatus.IsSMSMFAEnrolled = false;
            // The else-if chain tests by substring in this order, so the first constant the module
            // contains wins. For example, a module containing both the VerifyEmail and StartEmail
            // constants takes the VerifyEmail branch.
            if (sModule.Contains(AppConstants.Default))
            {
                IsCreditScoreVisible = false;
                IsDefaultTopLineVisible = true;
                IsWaitingPeriodVisible = false;
                IsVerifiedEmailVisible = false;

                PageTitle = "Extra Security Required";
                WatingTitle = "We need additional primary\r\nfactor of ID verification.";
                BottomLineText = String.Format("MFAPage.BottomLineText");
                // Only this branch sets AutomationIdValue, taken from the status's
                // FreemiumTopLine.
                AutomationIdValue = strongMFAStatus.FreemiumTopLine;
            }
            else if (sModule.Contains(AppConstants.ActivateSMS))
            {
                IsCreditScoreVisible = false;
                IsDefaultTopLineVisible = true;
                IsWaitingPeriodVisible = false;
                IsVerifiedEmailVisible = false;

                PageTitle = "Text Message Verification";
                WatingTitle = String.Format("MFAPage.WatingTitlePage", strongMFAStatus.unMaskedPhone);
                BottomLineText = "MFAPage.BottomLineText";
                SMSLine2 = String.Format("MFAPage.MFASMSLine2");
                SMSButton = String.Format("MFAPage.MFACommand", strongMFAStatus.MaskedPhone);
            }
            else if (sModule.Contains(AppConstants.VerifyEmail))
            {
                IsCreditScoreVisible = false;
                IsDefaultTopLineVisible = false;
                IsWaitingPeriodVisible = false;
                IsVerifiedEmailVisible = true;
                PageTitle = "Extra Security Required";
                WatingTitle = "Please confirm your email by clicking the link we have emailed to you or resend verification email.";
                BottomLineText = "";
                SMSLine2 = String.Format("MFAPage.MFABUReminderMessage");
                SMSButton = String.Format("MFAPage.MFAResdendCommand");
            }
            else if (sModule.Contains(AppConstants.WaitingPeriodEmail))
            {
                // This branch changes visibility and the two titles only. BottomLineText, SMSLine2
                // and SMSButton keep whatever an earlier call set.
                IsCreditScoreVisible = false;
                IsDefaultTopLineVisible = false;
                IsWaitingPeriodVisible = true;
                IsVerifiedEmailVisible = false;
                PageTitle = "Extra Security Required";
                WatingTitle = "We have emailed you a verification link.  After you have verified your email, please allow 24 business hours of processing time for your email to be verified within our systems.";
            }
            else if (sModule.Contains(AppConstants.StartEmail))
            {
                IsCreditScoreVisible = false;
                IsDefaultTopLineVisible = false;
                IsWaitingPeriodVisible = false;
                IsVerifiedEmailVisible = true;
                PageTitle = "Extra Security Required";
                WatingTitle = "Please confirm your email by clicking the link we have emailed to you or resend verification email.";
                BottomLineText = "";
                SMSLine2 = String.Format("MFAPage.MFABUReminderMessage");
                SMSButton = String.Format("MFAPage.MFABUReminderMessage");
            }
            else if (sModule.Contains(AppConstants.CreditScoreMessage))
            {
                IsCreditScoreVisible = true;
                IsDefaultTopLineVisible = false;
                IsWaitingPeriodVisible = false;
                IsVerifiedEmailVisible = false;

                PageTitle = "Enroll Text Messaging";
                WatingTitle = "";
                SMSLine2 = String.Format("MFAPage.MFACreditScoreMessage");
                // The button text here is the constant itself, not a formatted string.
                SMSButton = AppConstants.ActivateMyAccessMobileNumber;
                BottomLineText = String.Format("MFAPage.MFACreditScoreMessageBottomline");
                bRefreshRequired = true;

            }
            // This is a separate if, not part of the chain, so when the module also contains the
            // Elnefen constant this block runs last and overrides whatever a chain branch set. For
            // example, a module containing both Default and Elnefen first shows the default top
            // line, then ends with all four panels hidden.
            if ((sModule.Contains(AppConstants.Elnefen)))
            {
                IsCreditScoreVisible = false;
                IsDefaultTopLineVisible = false;
                IsWaitingPeriodVisible = false;
                IsVerifiedEmailVisible = false;

                PageTitle = String.Format("MFAPage.MFAFlowPageTitle");
                WatingTitle = "";
                SMSLine2 = String.Format("MFAPage.MFACreditScoreMessage");
                SMSButton = AppConstants.ActivateMyAccessMobileNumber;
                BottomLineText = String.Format("MFAPage.MFACreditScoreMessageBottomline");
                bRefreshRequired = true;

            }

        }

        public override void Destroy()
        {
        }

        RalreLia.Authentication.ContactInfoClient client;
        int numSMSPhones = 0;

        /// <summary>
        /// Stores the menu whose Header UpdateForNewNavigation compares with
        /// AppConstants.LoginPage. Call it before navigation for that check to see it.
        /// </summary>
        public void Init(NavigationMenu _navMenu)
        {
            navMenu = _navMenu;
        }

        /// <summary>
        /// Async void, so the caller does not wait. The refresh event is published only after
        /// UpdateForNewNavigation finishes, so MFARequiredRefresh sees the module and status that
        /// method set.
        /// </summary>
        public override async void OnNavigatedTo(INavigationParameters parameters)
        {
            base.OnNavigatedTo(parameters);
            Debug.WriteLine("COR-2105 MFARequiredPageViewModel.OnNavigatedTo");
            await UpdateForNewNavigation(parameters);

            // MFARequiredRefresh will strongMFAStatus for LoginPage
            MFARequiredModel dataSMS = new MFARequiredModel();
            dataSMS.MBRefresh = true;
            ServiceContainer.Resolve<IEventAggregator>().GetEvent<MFARequiredPopUpEvent>().Publish(dataSMS);
        }
        public override void Initialize(INavigationParameters parameters)
        {
            Debug.WriteLine("CORXXXX MFARequiredPageViewModel.Initialize");
            // dispose parameters after use
            try
            {
                // Disposes only non-empty parameters. The direct cast throws InvalidCastException
                // if the object is not IDisposable; that, or any disposal error, is caught and
                // written to the debug log.
                if (parameters.Count != 0)
                    ((IDisposable)parameters)?.Dispose();
            }
            catch (Exception e)
            {
                Debug.WriteLine(e.ToString());
            }
        }

        async Task UpdateForNewNavigation(INavigationParameters parameters)
        {
            Debug.WriteLine("CORXXXX MFARequiredPageViewModel.UpdateForNewNavigation");
            // Returns control to the caller before any parameter is read, so the remaining work
            // runs as a continuation.
            await Task.Yield();
            if (parameters.ContainsKey(KeyConstants.sModule))
            {
                sModule = parameters.GetValue<string>(KeyConstants.sModule);

                Debug.WriteLine("CORXXXX MFARequiredPageViewModel.UpdateForNewNavigation - {0}", sModule);

                // A status passed in the parameters takes precedence. Otherwise IsMFAEnabled fills
                // it, and it may also replace sModule by reference before the branch checks below.
                if (parameters.ContainsKey(KeyConstants.MFAStatus))
                {
                    strongMFAStatus = parameters.GetValue<StrongMFAStatus>(KeyConstants.MFAStatus);
                }
                else
                    Settings.IsMFAEnabled(ref sModule, ref strongMFAStatus);

                // Elnefen modules are only logged here. Their texts are set later by UpdateStatus
                // through the refresh event.
                if (sModule.Contains(AppConstants.Elnefen))
                {
                    Debug.WriteLine("CORXXXX MFARequiredPageViewModel.UpdateForNewNavigation - sModule contains Elnefen");
                }

                else if (sModule.Contains(AppConstants.Default))
                {
                    Debug.WriteLine("CORXXXX MFARequiredPageViewModel.UpdateForNewNavigation - sModule.Contains(AppConstants.Default)");
                    IsCreditScoreVisible = false;
                    IsDefaultTopLineVisible = true;
                    IsWaitingPeriodVisible = false;
                    IsVerifiedEmailVisible = false;

                    PageTitle = "Extra Security Required";
                    WatingTitle = "MFAPage.WatingTitlePage";
                    BottomLineText = String.Format("MFAPage.BottomLineText");
                }
                else if (sModule.Contains(AppConstants.ActivateSMS))
                {
                    IsCreditScoreVisible = false;
                    IsDefaultTopLineVisible = true;
                    IsWaitingPeriodVisible = false;
                    IsVerifiedEmailVisible = false;

                    PageTitle = "Text Message Verification";
                    WatingTitle = String.Format("MFAPage.WatingTitlePage", strongMFAStatus.unMaskedPhone);
                    BottomLineText = "MFAPage.BottomLineText";
                    SMSLine2 = String.Format("MFAPage.MFASMSLine2");
                    SMSButton = String.Format("MFAPage.MFACommand", strongMFAStatus.MaskedPhone);
                }
                else if (sModule.Contains(AppConstants.VerifyEmail))
                {
                    IsCreditScoreVisible = false;
                    IsDefaultTopLineVisible = false;
                    IsWaitingPeriodVisible = false;
                    IsVerifiedEmailVisible = true;
                    PageTitle = "Extra Security Required";
                    WatingTitle = "MFAPage.MFABUReminderMessage";
                    BottomLineText = "";
                    SMSLine2 = String.Format("MFAPage.MFABUReminderMessage");
                    SMSButton = String.Format("MFAPage.MFAResdendCommand");
                }
                else if (sModule.Contains(AppConstants.WaitingPeriodEmail))
                {
                    // As in UpdateStatus, only visibility and the titles change for this module.
                    IsCreditScoreVisible = false;
                    IsDefaultTopLineVisible = false;
                    IsWaitingPeriodVisible = true;
                    IsVerifiedEmailVisible = false;
                    PageTitle = "Extra Security Required";
                    WatingTitle = "We have emailed you a verification link.  After you have verified your email, please allow 24 business hours of processing time for your email to be verified within our systems.";
                }
                else if (sModule.Contains(AppConstants.StartEmail))
                {
                    IsCreditScoreVisible = false;
                    IsDefaultTopLineVisible = false;
                    IsWaitingPeriodVisible = false;
                    IsVerifiedEmailVisible = true;
                    PageTitle = "Extra Security Required";
                    WatingTitle = "Please confirm your email by clicking the link we have emailed to you or resend verification email.";
                    BottomLineText = "";
                    SMSLine2 = String.Format("MFAPage.MFABUReminderMessage");
                    SMSButton = String.Format("MFAPage.MFABUReminderMessage");
                }
                else if (sModule.Contains(AppConstants.CreditScoreMessage))
                {
                    IsCreditScoreVisible = true;
                    IsDefaultTopLineVisible = false;
                    IsWaitingPeriodVisible = false;
                    IsVerifiedEmailVisible = false;

                    PageTitle = "Enroll Text Messaging";
                    WatingTitle = "";
                    SMSLine2 = String.Format("MFAPage.MFACreditScoreMessage");
                    SMSButton = AppConstants.ActivateMyAccessMobileNumber;

                    BottomLineText = String.Format("MFAPage.MFACreditScoreMessageBottomline");
                    bRefreshRequired = true;
                }

                // Header stays empty when no menu was set or its Header is null or empty, and then
                // the go-back check below fails.
                var sHeader = string.Empty;
                if (navMenu != null)
                {
                    if (!string.IsNullOrEmpty(navMenu.Header))
                    {
                        sHeader = navMenu.Header;
                    }
                }
                // Coming from the login page with a non-Elnefen module, the page publishes
                // MFAConfirmationRequestEvent and navigates back instead of staying. The discard
                // drops the navigation result.
                if ((!sModule.Contains(AppConstants.Elnefen)) && (sHeader == AppConstants.LoginPage))
                {
                    ServiceContainer.Resolve<IEventAggregator>().GetEvent<MFAConfirmationRequestEvent>().Publish(new EventArgs());
                    _ = await NavigationService.GoBackAsync();
                }

                // Pauses about one second before the menu is replaced, whether or not the page
                // went back.
                await DelayCoMethodAsync(1000);

                // Replaces the menu passed to Init, so a later navigation compares the new
                // instance's Header, not the one Init stored.
                navMenu = new NavigationMenu();

            }
            // Checked even when no module key is present. SetupSMs is started without being
            // awaited.
            if (parameters.ContainsKey(KeyConstants.Number))
            {
                SetupSMs(); //we don't need to check if numSMSPhone >0
            }

            // dispose parameters after use
            (parameters as IDisposable)?.Dispose();
        }
        /// <summary>
        /// Waits spendTimeDelay milliseconds through Task.Delay (1000 gives about one second) and
        /// always returns true. The timer's handler only switches the timer off when it fires.
        /// </summary>
        private async Task<bool> DelayCoMethodAsync(int spendTimeDelay)
        {
            Debug.WriteLine("CORXXXX MFARequiredPageViewModel.DelayCoMethodAsync");
            var timer = new Timer(spendTimeDelay);

            timer.Elapsed += (sender, e) =>
            {
                timer.Enabled = false;
            };
            timer.Start();

            await Task.Delay(spendTimeDelay);

            return await Task.FromResult(true);
        }
    }
}
