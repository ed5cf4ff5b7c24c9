// The app's start (missing from the first commit): a Prism application that registers the pages, loads AppSettings.json and opens on the login page.
using System;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using Enterprise.Security.Authentication;
using Enterprise.ServiceModel;
using Prism.Ioc;
using RalreLia.Authentication;
using RalreLia.Configuration;
using RalreLia.Services;
using Xamarin.Forms;

namespace RalreLia
{
    public partial class App : Prism.Unity.PrismApplication
    {
        public App() : base() { }

        public static App Instance { get; private set; }

        // The signed-in session; null when signed out.
        public static AuthenticationResponse Account { get; set; }

        // The answer a message gets when the UI lock refuses to send it.
        public static TAnomaly CreateBlockedResponse<TAnomaly>() where TAnomaly : IAck, new()
        {
            return new TAnomaly { Message = "Another request is in progress.", HttpStatusCode = System.Net.HttpStatusCode.TooManyRequests };
        }

        protected override void RegisterTypes(IContainerRegistry containerRegistry)
        {
            containerRegistry.RegisterForNavigation<LoginPage, LoginPageViewModel>(nameof(LoginPage));
            containerRegistry.RegisterForNavigation<MainMenuPage, MainMenuPageViewModel>(nameof(MainMenuPage));
            containerRegistry.RegisterForNavigation<RalreLia.Pages.AccountOverviewPage, RalreLia.Pages.AccountOverviewPageViewModel>(RalreLia.Pages.AccountsOverviewTabbedPage.PageName);
            containerRegistry.RegisterForNavigation<RalreLia.Transactions.AccountActivityPage, RalreLia.Transactions.AccountActivityViewModel>(RalreLia.Pages.AccountsOverviewTabbedPage.ActivityPageName);
            // contact information
            containerRegistry.RegisterForNavigation<Authentication.ContactInformation.Views.ContactInfoLandingPage, Authentication.ContactInformation.ViewModels.ContactInfoLandingPageViewModel>("ContactInfoLandingPage");
            containerRegistry.RegisterForNavigation<Authentication.ContactInformation.Views.AddEditEmailPage, Authentication.ContactInformation.ViewModels.AddEditEmailPageViewModel>("AddEmail");
            containerRegistry.RegisterForNavigation<Authentication.ContactInformation.Views.AddEditPhonePage, Authentication.ContactInformation.ViewModels.AddEditPhonePageViewModel>("AddPhone");
            containerRegistry.RegisterForNavigation<Authentication.ContactInformation.Views.VerifySMSPage, Authentication.ContactInformation.ViewModels.VerifySMSPageViewModel>("VerifySMSPage");
            containerRegistry.RegisterForNavigation<RalreLia.BioMetrics.BiometricSecurityPage>("BiometricSecurityPage");
            containerRegistry.RegisterForNavigation<RalreLia.Views.Transfers.TransfersPage, RalreLia.Transfers.ScheduleTransferPageViewModel>("ScheduleTransferPage");
            containerRegistry.RegisterForNavigation<RalreLia.Authentication.ForgotPasswordPrism.ForgotPasswordPage>("ForgotPasswordPage");
            containerRegistry.RegisterForNavigation<RalreLia.Authentication.ForgotPasswordPrism.ForgotPasswordChangePasswordPage>("ForgotPasswordChangePasswordPage");
            containerRegistry.RegisterForNavigation<RalreLia.SecurityPage.MFARequiredPage, RalreLia.SecurityPage.MFARequiredPageViewModel>("MFARequiredPage");
            // credit score
            containerRegistry.RegisterForNavigation<RalreLia.CreditScore.Views.MainScoreTrackerPage>(RalreLia.CreditScore.PageNames.CreditScorePage);
            containerRegistry.RegisterForNavigation<RalreLia.CreditScore.Views.ScoreFactorsPage>("ScoreFactorsView");
            containerRegistry.RegisterForNavigation<RalreLia.CreditScore.Views.ScoreTrackerErrorCodeFourPage>("ScoreTrackerErrorFourView");
            containerRegistry.RegisterForNavigation<RalreLia.CreditScore.Views.ScoreTrackerExceptionPage>("ScoreTrackerExceptionView");
            containerRegistry.RegisterForNavigation<RalreLia.CreditScore.Views.UnEnrollPage>("ScoreTrackerUnEnrolledView");
            // FAQ, contact us, about
            containerRegistry.RegisterForNavigation<RalreLia.Views.Info.ContactUsPage, RalreLia.ViewModels.ContactUsPageViewModel>("ContactUsPage");
            containerRegistry.RegisterForNavigation<RalreLia.Views.Info.AboutUsPage, RalreLia.ViewModels.AboutUsPageViewModel>("AboutUsPage");
            containerRegistry.RegisterForNavigation<RalreLia.Views.Info.TermsPage, RalreLia.ViewModels.TermsPageViewModel>("TermsPage");
            containerRegistry.RegisterForNavigation<RalreLia.Views.Info.PdfViewerPage, RalreLia.ViewModels.PdfViewerPageViewModel>(Constants.NavigationPdfViewerPage);
            containerRegistry.RegisterForNavigation<RalreLia.Views.Info.WebDocumentPage, RalreLia.ViewModels.SytadorPrismWebPageViewModel>(RalreLia.ViewModels.SytadorPrismWebPageViewModel.CONTACT_INFO_UPDATE_PAGE);
            // my rewards
            containerRegistry.RegisterForNavigation<RalreLia.MyRewards.Views.MyRewardsSummaryPage, RalreLia.MyRewards.ViewModels.MyRewardsSummaryPageViewModel>("MyRewardsSummaryPage");
            // loan application
            containerRegistry.RegisterForNavigation<RalreLia.Loans.Views.LoanMenuPage, RalreLia.Loans.Services.LoansPageViewModel>(nameof(RalreLia.Loans.Views.LoanMenuPage));
            containerRegistry.RegisterForNavigation<RalreLia.Loans.Views.HomeImprovementLoanSelectionPage>(nameof(RalreLia.Loans.Views.HomeImprovementLoanSelectionPage));
            containerRegistry.RegisterForNavigation<RalreLia.Loans.Views.LoanApplicationPage>(nameof(RalreLia.Loans.Views.LoanApplicationPage));
            // debit card management
            containerRegistry.RegisterForNavigation<RalreLia.DebitCards.Views.DebitCardMainManagePage, RalreLia.DebitCards.ViewModels.DebitCardMainManageViewModel>(RouteNames.DebitCards.DEBIT_CARD_HOME_PAGE);
            containerRegistry.RegisterForNavigation<RalreLia.DebitCards.Views.DebitCardDetailsPage, RalreLia.DebitCards.ViewModels.DebitCardDetailsPageViewModel>(RouteNames.DebitCards.DEBIT_CARD_PROFILE_PAGE);
            // Western Union
            containerRegistry.RegisterForNavigation<RalreLia.Views.WesternUnion.WesternUnionPage>("WesternUnionPage");
            containerRegistry.RegisterForNavigation<RalreLia.Views.WesternUnion.WUSendMoneyPage>("WUSendMoneyPage");
            containerRegistry.RegisterForNavigation<RalreLia.Views.WesternUnion.WUReceiveMoneyPage>("WUReceiveMoneyPage");
            containerRegistry.RegisterForNavigation<RalreLia.Views.WesternUnion.WUMembershipPage>("WUMembershipPage");
            containerRegistry.RegisterForNavigation<RalreLia.WesternUnion.Views.WesternUnionFraudProtectionPage, RalreLia.WesternUnion.ViewModels.WesternUnionFraudProtectionPageViewModel>("WesternUnionFraudProtectionPage");
            // bill pay
            containerRegistry.RegisterForNavigation<RalreLia.BillPay.BillPayPage, RalreLia.BillPay.BillPayPageViewModel>("BillPayPage");
            // eStatements and tax documents
            containerRegistry.RegisterForNavigation<RalreLia.Statements.Views.StatementsPage, RalreLia.Statements.ViewModel.StatementsPageViewModel>("StatementsPage");
            containerRegistry.RegisterForNavigation<RalreLia.TaxDocuments.Views.TaxDocumentsListPage, RalreLia.Statements.ViewModel.StatementsPageViewModel>("TaxDocumentsPage");
            // send money (person to person)
            containerRegistry.RegisterForNavigation<RalreLia.SendMoney.Views.SendMoneyAcceptTermsPopupPage, RalreLia.SendMoney.ViewModels.SendMoneyAcceptTermsPopupPageViewModel>("SendMoneyAcceptTermsPopupPage");
            containerRegistry.RegisterForNavigation<RalreLia.SendMoney.Views.SendMoneyOverviewPage, RalreLia.SendMoney.ViewModels.SendMoneyOverviewViewModel>("SendMoneyOverviewPage");
            containerRegistry.RegisterForNavigation<RalreLia.SendMoney.Views.SendMoneyOverviewPage, RalreLia.SendMoney.ViewModels.SendMoneyOverviewViewModel>("SendMoneyOverview");
            containerRegistry.RegisterForNavigation<RalreLia.SendMoney.Views.SendMoneySchedulePaymentPage, RalreLia.SendMoney.ViewModels.SendMoneySchedulePaymentViewModel>("SendMoney");
            containerRegistry.RegisterForNavigation<RalreLia.SendMoney.Views.SendMoneyReviewPage, RalreLia.SendMoney.ViewModels.SendMoneyReviewViewModel>("SendMoneyReviewPage");
            containerRegistry.RegisterForNavigation<RalreLia.SendMoney.Views.SendMoneySecurityChallengePage, RalreLia.SendMoney.ViewModels.SendMoneyChallengeViewModel>("SendMoneySecurityChallengePage");
            containerRegistry.RegisterForNavigation<RalreLia.SendMoney.Views.SendMoneyPaymentDonePage, RalreLia.SendMoney.ViewModels.SendMoneyPaymentDonePageViewModel>("SendMoneySuccessPage");
            containerRegistry.RegisterForNavigation<RalreLia.SendMoney.Views.SendMoneyPaymentHistoryPage, RalreLia.SendMoney.ViewModels.SendMoneyPaymentHistoryViewModel>("SendMoneyHistory");
            containerRegistry.RegisterForNavigation<RalreLia.SendMoney.Views.SendMoneyViewPaymentDetailsPage, RalreLia.SendMoney.ViewModels.SendMoneyViewPaymentDetailsViewModel>("SendMoneyDetail");
            containerRegistry.RegisterForNavigation<RalreLia.SendMoney.Views.SendMoneyContactProfilePage, RalreLia.SendMoney.ViewModels.SendMoneyContactViewModel>("AddContact");
            // mobile check deposit
            containerRegistry.RegisterForNavigation<RalreLia.Views.Deposits.DepositsPage, RalreLia.Deposits.DepositsPageViewModel>("DepositsPage");
            // branch and ATM locations
            containerRegistry.RegisterForNavigation<RalreLia.Views.Locations.LocationsPage, RalreLia.Locations.LocationsViewModel>("LocationsPage");
            // low-balance alerts
            containerRegistry.RegisterForNavigation<RalreLia.Views.Alerts.LowBalanceOverviewPage, RalreLia.Alerts.LowBalance.ViewModels.LowBalanceOverviewPageViewModel>(RalreLia.Alerts.LowBalance.ViewModels.LowBalanceOverviewPageViewModel.PageName);
            containerRegistry.RegisterForNavigation<RalreLia.Alerts.LowBalance.Views.LowBalanceSetupPage, RalreLia.Alerts.LowBalance.ViewModels.LowBalanceSetupPageViewModel>(RalreLia.Alerts.LowBalance.ViewModels.LowBalanceSetupPageViewModel.PageName);
            containerRegistry.RegisterForNavigation<RalreLia.Alerts.LowBalance.Views.NoVerifiedEmailPage, RalreLia.Alerts.LowBalance.ViewModels.NoVerifiedEmailPageViewModel>("NoVerifiedEmailPage");
            // the send-on date picker the send-money schedule view model presents (ViewNames.DeliveryDatePickerView)
            containerRegistry.RegisterForNavigation<RalreLia.SendMoney.Views.SendMoneySendOnDateSelectionPage, RalreLia.SendMoney.ViewModels.SendMoneySendOnDateSelectionPageViewModel>("SendMoneySendOnDateSelectionPage");
            // other names the code navigates by, joined to the pages the program has for them
            containerRegistry.RegisterForNavigation<RalreLia.Controls.SytadorDialogPage>(RalreLia.CreditScore.PageNames.SytadorDialogPageNestedNavRoute);
            foreach (var name in new[] { "ContactInfoSMSLandingPage", "SendMoneyVerifications" })
                containerRegistry.RegisterForNavigation<Authentication.ContactInformation.Views.ContactInfoLandingPage, Authentication.ContactInformation.ViewModels.ContactInfoLandingPageViewModel>(name);
            containerRegistry.RegisterForNavigation<RalreLia.SendMoney.Views.SendMoneyViewContactsPage, RalreLia.SendMoney.ViewModels.SendMoneyOverviewViewModel>("ContactsPage");
            containerRegistry.RegisterForNavigation<RalreLia.SendMoney.Views.SendMoneyOverviewPage, RalreLia.SendMoney.ViewModels.SendMoneyOverviewViewModel>("SendMoneyPaymentHomePageView");
            containerRegistry.RegisterForNavigation<RalreLia.CreditScore.Services.FAQPage>("ScoreTrackerFAQView");
            containerRegistry.RegisterForNavigation<RalreLia.CreditScore.Services.FAQPage>("LearnAboutScoreTracker");
            containerRegistry.RegisterForNavigation<RalreLia.CreditScore.Services.TermsOfServicePage>("ScoreTrackerLegal");
            containerRegistry.RegisterForNavigation<RalreLia.Views.Info.WebDocumentPage, RalreLia.ViewModels.SytadorPrismWebPageViewModel>("WebPage");
        }

        protected override void OnInitialized()
        {
            Instance = this;
            LoadResources();
            ConfigurationManager.Initialize(new AppSettingsProviderFactory());
            var settings = ConfigurationManager.Instance.GetAsync(CancellationToken.None).GetAwaiter().GetResult();
            ApiCommon.Initialize(new Uri(settings.BaseUrl), TimeSpan.FromSeconds(30));
            NavigationService.NavigateAsync(nameof(LoginPage));
        }

        // Ends the server session and shows the login page again.
        public async Task LogoutAndRedirectToLogin()
        {
            try
            {
                if (Account != null) await new AuthenticationClient().signOut();
            }
            finally
            {
                ApiCommon.Reset();
                SecurityProvider.Clear();
                await Device.InvokeOnMainThreadAsync(() => NavigationService.NavigateAsync("/" + nameof(LoginPage)));
            }
        }

        // The application resources the compiled code reads.
        void LoadResources()
        {
            var primary = Color.FromHex("#FF5800");
            Resources["PrimaryColor"] = primary;
            Resources["appGrayColor"] = Color.FromHex("#6D6E71");
            Resources["PrimaryButtonStyle"] = Styled<Button>((Button.BackgroundColorProperty, primary), (Button.TextColorProperty, Color.White), (Button.CornerRadiusProperty, 6));
            Resources["PrimaryButtonBackground"] = Styled<BoxView>((VisualElement.BackgroundColorProperty, Color.White));
            Resources["PrimaryButtonBackgroundShaddow"] = new Thickness(0, 4, 0, 0);
            Resources["BoxViewShadow"] = Styled<BoxView>((BoxView.ColorProperty, Color.FromHex("#33000000")), (VisualElement.HeightRequestProperty, 1.0));
            Resources["CircleDarkView2xLine"] = Styled<BoxView>((BoxView.ColorProperty, Color.FromHex("#333333")), (VisualElement.HeightRequestProperty, 2.0));
            Resources["BlueTextLarge"] = Styled<Button>((Button.TextColorProperty, Color.FromHex("#0B3D5C")), (Button.FontSizeProperty, 18.0), (VisualElement.BackgroundColorProperty, Color.Transparent));
            Resources["BlueTextStyle"] = Styled<Button>((Button.TextColorProperty, Color.FromHex("#0B3D5C")), (VisualElement.BackgroundColorProperty, Color.Transparent));
            Resources["blackButtonStyle"] = Styled<Button>((Button.BackgroundColorProperty, Color.Black), (Button.TextColorProperty, Color.White));
            Resources["whiteButtonStyle"] = Styled<Button>((Button.BackgroundColorProperty, Color.White), (Button.TextColorProperty, Color.Black));
            // my rewards
            Resources["TELRETORBlue"] = Color.FromHex("#0B3D5C");
            // debit card management
            Resources["DebitCardAlertPopupPositiveButtonStyle"] = Styled<Button>((Button.BackgroundColorProperty, Color.FromHex("#EDEEF9")), (Button.TextColorProperty, primary));
            Resources[Constants.StylesKeys.GREY_LITERAL_COLOR] = "#9B9B9B";
            Resources[Constants.StylesKeys.PRIMARY_DARK_STANDARD_COLOR] = "#0B3D5C";
            Resources["TileTitleLabelStyle"] = Styled<Label>((Label.FontSizeProperty, 18.0), (Label.FontAttributesProperty, FontAttributes.Bold), (Label.TextColorProperty, Color.FromHex("#333333")));
            Resources["BrandingContentLabelColor"] = Color.FromHex("#6D6E71");   // the memo row's placeholder
            LoadSendMoneyResources();
            foreach (var (key, hex) in new[] { ("Success3Color", "#2E7D32"), ("Gray5Color", "#9B9B9B"), ("Gray7Color", "#D8D8D8"), ("White", "#FFFFFF"), ("Black", "#000000") }) Resources[key] = Color.FromHex(hex);   // the alert rows' on/off colours
        }

        static Style Styled<T>(params (BindableProperty Property, object Value)[] setters)
        {
            var style = new Style(typeof(T));
            foreach (var (property, value) in setters) style.Setters.Add(new Setter { Property = property, Value = value });
            return style;
        }

        // AppSettings.json ships inside the assembly.
        sealed class AppSettingsProviderFactory : IConfigurationStreamProviderFactory, IConfigurationStreamProvider
        {
            public IConfigurationStreamProvider Create() => this;
            public Task<Stream> GetStreamAsync() => Task.FromResult(typeof(App).Assembly.GetManifestResourceStream("RalreLia.AppSettings.json"));
            public void Dispose() { }
        }
    }
}

namespace RalreLia.Configuration
{
    public partial class ConfigurationManager
    {
        // RALRELIA_BASEURL, when set, points the app at another bank server.
        public async Task<Configuration> GetAsync(CancellationToken cancellationToken)
        {
            await _semaphoreSlim.WaitAsync(cancellationToken);
            try
            {
                if (!_initialized)
                {
                    using (var provider = _factory.Create())
                    using (var reader = new StreamReader(await provider.GetStreamAsync()))
                        _configuration = Newtonsoft.Json.JsonConvert.DeserializeObject<Configuration>(await reader.ReadToEndAsync());
                    _initialized = true;
                }
                string baseUrl = Environment.GetEnvironmentVariable("RALRELIA_BASEURL");
                if (!string.IsNullOrEmpty(baseUrl)) _configuration.BaseUrl = baseUrl;
                return _configuration;
            }
            finally
            {
                _semaphoreSlim.Release();
            }
        }
    }
}

namespace RalreLia.Services
{
    internal static class PageEventsManager
    {
        // A signed-in page shown after the session ended goes back to the login page.
        internal static async Task CheckTokenIfExpired()
        {
            if (App.Account == null && App.Instance != null)
                await App.Instance.LogoutAndRedirectToLogin();
        }
    }
}
