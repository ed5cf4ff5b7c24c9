// The credit-score feature's missing half: its client (rest/creditscore/*), the CSID service walking terms, SSN, second factor and tracker, the score store, and the helpers its views call.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Bank.Online;
using Bank.Online.CreditScore;
using Bank.Online.Enrollment;
using Bank.Vendors.CSID.Enrollment;
using Bank.Vendors.CSID.Score;
using Enterprise;
using Prism.Ioc;
using Prism.Navigation;
using RalreLia.Controls;
using RalreLia.CreditScore;
using RalreLia.CreditScore.ViewModels;
using RalreLia.CreditScore.Views;
using RalreLia.Services;
using Xamarin.CommunityToolkit.ObjectModel;
using Xamarin.Forms;

namespace RalreLia.Common { public static class Enums { } }
namespace RalreLia.Views { public class MainSplitView : Xamarin.Forms.FlyoutPage { } }
namespace RalreLia.Managers.Helpers { public static class AnalyticsManager { public static void TrackScreen(string name) { } } }

namespace RalreLia.CreditScore
{
    // The bank's credit-score calls; the server asks the credit bureau.
    internal class CreditScoreClient : ApiClientBase
    {
        public CreditScoreClient() : base(null) { }
        public CreditScoreClient(Page caller) : base(caller) { }

        public Task GetOnlineSummary(ApiCallback<OnlineSummaryResponse> success, bool showLoading = false, ApiCallback<OnlineSummaryResponse> finalize = null)
            => Get("rest/creditscore/profile/", success, showLoading, finalize);
        public Task GetScore(ApiCallback<CreditScoreResponse> success, bool showLoading = false, ApiCallback<CreditScoreResponse> finalize = null)
            => Get("rest/creditscore/", success, showLoading, finalize);
        public Task AcceptTerms(ApiCallback<CreditScoreEnrollmentResponse> done) => Post("rest/creditscore/terms/", new CreditScoreEnrollmentRequest { Decision = OptInDecision.Accept }, done, true);
        public Task Enroll(string ssn, ApiCallback<CreditScoreEnrollmentResponse> done) => Post("rest/creditscore/enroll/", new CreditScoreEnrollmentRequest { SSN = ssn, Decision = OptInDecision.Accept }, done, true);
        public Task SendCode(string nonce, ApiCallback<CreditScoreEnrollmentResponse> done) => Post("rest/creditscore/enroll/code/", new CreditScoreEnrollmentRequest { Nonce = nonce }, done, true);
        public Task VerifyCode(string nonce, string code, ApiCallback<CreditScoreEnrollmentResponse> done)
            => Post("rest/creditscore/enroll/verify/" + Uri.EscapeDataString(code ?? "") + "/", new CreditScoreEnrollmentRequest { Nonce = nonce }, done, true);
        public Task UnEnroll(ApiCallback<CreditScoreEnrollmentResponse> done) => Post("rest/creditscore/unenroll/", new CreditScoreEnrollmentRequest { Decision = OptInDecision.Decline }, done, true);
    }

    public static class CreditScoreImageExtensions
    {
        public static ImageSource WithSvgIconHeight(this ImageSource source, int height) => source;
        public static ImageSource WithSvgIconWidth(this ImageSource source, int width) => source;
    }

    // Names the credit-score code navigates by.
    public static class PageNames
    {
        public const string CreditScorePage = "MainScoreTrackerPage";
        public const string SytadorDialogPageNestedNavRoute = "SytadorDialogPage";
    }

    public static class PageParameters { public const string Dialog = "Dialog"; }

    public static class AppStrings
    {
        public const string Close = "Close";
        public const string CreditScore_NotEnrolled_SecondaryBackup_Message = "Your score will be available after the maintenance has been completed.";
    }

    public class DialogButtonInfo
    {
        public DialogButtonInfo(string text, ICommand command) { Text = text; Command = command; }
        public string Text { get; }
        public ICommand Command { get; }
    }

    public static class CreditScoreResponseExtensions
    {
        // The bureau's source of the answer: a code of "SecondaryBackup" means the bureau is in maintenance.
        extension(CreditScoreEnrollmentResponse response)
        {
            public string Source => response.Code;
        }
    }
}

namespace RalreLia.CreditScore.Constants
{
    public static class CSConstants
    {
        public const string LearnAboutIdUnderArmor = "IdNotify and Experian", LearnAbout = "Questions about your credit score? Write to the score tracker team.";
        public const string Fine = "Fine", OpenEmailApp = "Open E-mail", ScoreTrackerEmailSubject = "Score Tracker", ScoreTrackerEmail = "scoretracker@sytadorbank.com";
    }

    public static class ScoreTrackerConstants
    {
        public const string DoYouWantToUnEnrollTitle = "Unenroll", DoYouWantToUnEnrolMessage = "Are you sure you want to unenroll from Score Tracker?", No = "No", Yes = "Yes";
    }
}

namespace RalreLia.CreditScore.Services
{
    // The score tracker's data: the bureau's latest score and its factors, filled by CSIDService.
    public class ProviderService
    {
        static readonly ProviderService instance = new ProviderService();
        public static ProviderService Instance() => instance;

        public string PosFactor1 { get; set; }
        public string PosFactor2 { get; set; }
        public string PosFactor3 { get; set; }
        public string PosFactor4 { get; set; }
        public string NegFactor1 { get; set; }
        public string NegFactor2 { get; set; }
        public string NegFactor3 { get; set; }
        public string NegFactor4 { get; set; }
        public DateTime CreditScoreUpdateDate { get; set; }
        public string CreditScoreValue { get; set; }
        public bool IsFakePrepaidUser { get; set; }
        public bool IsEngaged { get; set; }
        public bool IsUpdating { get; set; }
        public List<ScoreFactor> PositiveFactors { get; set; } = new List<ScoreFactor>();
        public List<ScoreFactor> NegativeFactors { get; set; } = new List<ScoreFactor>();
        public List<Bank.Vendors.CSID.Score.CreditScore> History { get; set; } = new List<Bank.Vendors.CSID.Score.CreditScore>();

        internal void Load(CreditScoreResponse response)
        {
            History = (response.ScoreHistory ?? new List<Bank.Vendors.CSID.Score.CreditScore>()).OrderBy(s => s.Date).ToList();
            var last = History.LastOrDefault();
            IsUpdating = last == null;
            IsEngaged = true;
            CreditScoreValue = last?.Score.ToString();
            CreditScoreUpdateDate = last?.Date ?? DateTime.Today;
            PositiveFactors = last?.PositiveFactors ?? new List<ScoreFactor>();
            NegativeFactors = last?.NegativeFactors ?? new List<ScoreFactor>();
            string ShortDescriptionAt(List<ScoreFactor> factors, int index) => index < factors.Count ? factors[index].ShortDescription : null;
            (PosFactor1, PosFactor2, PosFactor3, PosFactor4) = (ShortDescriptionAt(PositiveFactors, 0), ShortDescriptionAt(PositiveFactors, 1), ShortDescriptionAt(PositiveFactors, 2), ShortDescriptionAt(PositiveFactors, 3));
            (NegFactor1, NegFactor2, NegFactor3, NegFactor4) = (ShortDescriptionAt(NegativeFactors, 0), ShortDescriptionAt(NegativeFactors, 1), ShortDescriptionAt(NegativeFactors, 2), ShortDescriptionAt(NegativeFactors, 3));
        }

        internal void Clear() => Load(new CreditScoreResponse());
    }

    public static class ServiceProvider
    {
        internal static Task<CreditScoreClient> GetClientAsync() => Task.FromResult(new CreditScoreClient());
    }

    public static class PopupNavigation
    {
        public static Task PushAsync(Rg.Plugins.Popup.Pages.PopupPage page, bool animate = true) => Rg.Plugins.Popup.Services.PopupNavigation.Instance.PushAsync(page, animate);
    }

    public static class NavigationService
    {
        public static Task PushModalAsync(Page page) => RalreLia.Services.NavigationService.PushModalAsync(page);
        public static Task GoBackModalAsync() => RalreLia.Services.NavigationService.GoBackModalAsync();
    }

    public static class DialogService
    {
        // True when the cancel button is chosen.
        public static async Task<bool> ShowAlertAsync(string title, string message, string cancel, string accept)
            => !await Application.Current.MainPage.DisplayAlert(title, message, accept, cancel);
    }

    public static class CCPage
    {
        // True when the cancel button is chosen.
        public static Task<bool> DisplayAlertAsync(string title, string message, string cancel, string accept) => DialogService.ShowAlertAsync(title, message, cancel, accept);
    }

    public static class CCError
    {
        public const string EmailError = "E-mail is not available on this device.";
        public static Task DisplayAlertAsync(string message) => Application.Current.MainPage.DisplayAlert("Error", message, "OK");
    }

    public static class Toaster
    {
        public static void DisplayWebApiErrorToast(string message) => DependencyFactory.ResolveToast()(message, RalreLia.Constants.ToastDurationShort);
    }

    // Pages the score tracker opens by type.
    public class FAQPage : ContentPage
    {
        public FAQPage() { Title = "FAQ"; Content = new WebView { Source = new UrlWebViewSource { Url = RalreLia.Constants.LearnAboutCreditScoreURL } }; }
    }

    public class TermsOfServicePage : ContentPage
    {
        public TermsOfServicePage() { Title = "Terms of Use"; Content = new WebView { Source = new UrlWebViewSource { Url = RalreLia.Constants.CreditScoreTerms } }; }
    }
}

namespace RalreLia.Services
{
    public partial class Api<TResponse>
    {
        // The failure a success answer carries (null when it succeeded).
        public ApiAnswerError Error => (Response as Enterprise.ServiceModel.Ack)?.Success == false ? new ApiAnswerError { Content = Response.Message } : null;
    }

    public class ApiAnswerError { public object Content { get; set; } }

    public class ApplicationContext
    {
        public static ApplicationContext Current { get; } = new ApplicationContext();
        public CreditScoreSettings AppSettings { get; } = new CreditScoreSettings();
    }

    public class CreditScoreSettings
    {
        public bool HasAcceptedCreditScoreTerms
        {
            get => Xamarin.Essentials.Preferences.Get(nameof(HasAcceptedCreditScoreTerms), false);
            set => Xamarin.Essentials.Preferences.Set(nameof(HasAcceptedCreditScoreTerms), value);
        }
    }

    // Navigation from code that holds no page: it starts from the page shown on top.
    public static class NavigationService
    {
        static INavigationService Service => new PageNavigationService((PrismContainer)ContainerLocator.Container, null);
        static Page Top => Application.Current.VisiblePage ?? Application.Current.MainPage;

        public static Task<INavigationResult> NavigateAsync(string name, INavigationParameters parameters = null) => Service.NavigateAsync(name, parameters);
        public static Task<INavigationResult> GoBackAsync() => Service.GoBackAsync();
        public static Task<INavigationResult> GoBackToRootAsync() => Service.GoBackToRootAsync();
        public static Task PushModalAsync(Page page) => page is Rg.Plugins.Popup.Pages.PopupPage p ? Rg.Plugins.Popup.Services.PopupNavigation.Instance.PushAsync(p) : Top.Navigation.PushModalAsync(page);

        public static Task GoBackModalAsync()
            => Rg.Plugins.Popup.Services.PopupNavigation.Instance.PopupStack.Count > 0 ? Rg.Plugins.Popup.Services.PopupNavigation.Instance.PopAsync() : Top.Navigation.PopModalAsync();
    }

    // The credit-score service (CSID): walks the customer from the terms through the SSN and second factor to the score tracker.
    public class CSIDService
    {
        public static CSIDService Shared { get; } = new CSIDService();

        string nonce;
        public Page CallerPage { get; set; }
        internal CreditScoreClient Client => new CreditScoreClient(CallerPage);
        internal CreditScoreManagementProfile Profile { get; private set; }

        // Where the customer stands: locked, terms to accept, SSN to give, or enrolled (the score and its error states).
        public static async void CheckNavigation() => await Shared.CheckAsync();

        internal async Task CheckAsync()
        {
            Profile = null;
            await Client.GetOnlineSummary((m, r) => Profile = r.CreditScoreProfile);

            if (Profile == null) return;
            var enrollment = Profile.Enrollment;
            if (enrollment?.IsLocked == true) await Show(new FeatureLockedPage());
            else if (enrollment?.EnrollmentUtc == null)
            {
                if (!ApplicationContext.Current.AppSettings.HasAcceptedCreditScoreTerms)
                    await Application.Current.VisiblePage.Navigation.PushAsync(new CreditScoreTermsPage(RalreLia.Constants.CreditScoreTerms));
                else
                    await Show(new EnterSSNPage());
            }
            else
            {
                await ReturnToTracker();
                await LoadScore();
            }
        }

        // Asks the bureau for the score; its error states open their views.
        internal async Task LoadScore()
        {
            CreditScoreResponse score = null;
            await Client.GetScore((m, r) => score = r, true);
            var provider = CreditScore.Services.ProviderService.Instance();
            if (score == null) return;
            if (score.ErrorGettingData) await NavigationService.PushModalAsync(new ScoreTrackerExperianErrorPage());
            else if (score.Code == "4") await NavigationService.NavigateAsync("ScoreTrackerErrorFourView");
            else if (!score.Success) await NavigationService.NavigateAsync("ScoreTrackerExceptionView", new NavigationParameters { { "error", score.Code } });
            else
            {
                provider.Load(score);
                (Tracker?.BindingContext as MainScoreTrackerViewModel)?.Refresh();
            }
        }

        static Page Tracker => (Application.Current.MainPage as NavigationPage)?.Navigation.NavigationStack.OfType<MainScoreTrackerPage>().LastOrDefault();

        static async Task ReturnToTracker()
        {
            await PopAll();
            var tracker = Tracker;
            if (tracker == null) return;
            var stack = tracker.Navigation.NavigationStack.ToList();
            foreach (var page in stack.Skip(stack.IndexOf(tracker) + 1).Reverse()) tracker.Navigation.RemovePage(page);
        }

        static Task PopAll() => Rg.Plugins.Popup.Services.PopupNavigation.Instance.PopupStack.Count > 0 ? Rg.Plugins.Popup.Services.PopupNavigation.Instance.PopAllAsync() : Task.CompletedTask;

        static async Task Show(Rg.Plugins.Popup.Pages.PopupPage page)
        {
            await PopAll();
            await Rg.Plugins.Popup.Services.PopupNavigation.Instance.PushAsync(page);
        }

        public void AcceptTerms(ApiCallback<CreditScoreEnrollmentResponse> accepted) => Client.AcceptTerms(accepted);

        // The SSN goes to the bureau: a malformed or wrong one opens the invalid-SSN page, a locked feature its page, else the second factor.
        public async void SetSsn(string ssn)
        {
            CreditScoreEnrollmentResponse response = null;
            await Client.Enroll(ssn, (m, r) => response = r);
            if (response == null) return;
            if (response.IsLocked) await Show(new FeatureLockedPage());
            else if (!response.Success || response.InvalidLast4Ssn == true) await Show(new InvalidSSNEntryPage());
            else
            {
                nonce = response.Nonce;
                await PopAll();
                await Application.Current.VisiblePage.Navigation.PushAsync(new CreditScoreSecondFactorPage());
            }
        }

        public async void GetValidSsn() => await Show(new EnterSSNPage());

        internal async Task SendCode()
        {
            CreditScoreEnrollmentResponse response = null;
            await Client.SendCode(nonce, (m, r) => response = r);
            if (response?.Success == true) await Application.Current.VisiblePage.Navigation.PushAsync(new CreditScoreSecondFactorWaitingPage());
        }

        internal async Task<string> VerifyCode(string code)
        {
            CreditScoreEnrollmentResponse response = null;
            await Client.VerifyCode(nonce, code, (m, r) => response = r);
            if (response == null) return null;
            if (response.IsLocked) await Show(new FeatureLockedPage());
            else if (response.Success) await CheckAsync();
            return response.Success ? null : response.Message;
        }
    }
}

namespace RalreLia.Controls
{
    public enum SytadorDialogType { Error, Information, YesNo }
    public enum DialogButtons { Ok, YesNo }
    public enum ButtonClicked { None, Yes, No }
    public enum IconTypes { None, Error, Information }
    public enum KeyboardReturnType { Default, Done, Next }

    // An entry whose keyboard return key can be named.
    public class ReturnKeyEntry : Entry { public KeyboardReturnType KeyboardReturnType { get; set; } }

    public partial class SytadorDialogEventArgs
    {
        public string Title { get; set; }
        public SytadorDialogType Type { get; set; }
        public DialogButtons Buttons { get; set; }
        public bool ShowCloseButton { get; set; }
        public ButtonClicked Button { get; set; }
        internal string Text => _message;
    }

    // A yes/no (or OK) question popup; OnComplete tells which button closed it.
    public partial class SytadorDialog : Rg.Plugins.Popup.Pages.PopupPage
    {
        public event SytadorDialogDelegate OnComplete;

        public SytadorDialog(SytadorDialogEventArgs args)
        {
            var buttons = new StackLayout { Orientation = StackOrientation.Horizontal };
            foreach (var (text, clicked) in args.Buttons == DialogButtons.YesNo ? new[] { ("Yes", ButtonClicked.Yes), ("No", ButtonClicked.No) } : new[] { ("OK", ButtonClicked.Yes) })
                buttons.Children.Add(new Button { Text = text, Command = new Command(async () =>
                {
                    await Rg.Plugins.Popup.Services.PopupNavigation.Instance.RemovePageAsync(this);
                    args.Button = clicked;
                    OnComplete?.Invoke(this, args);
                }) });
            Content = new StackLayout { Padding = 20, BackgroundColor = Color.White, Children = { new Label { Text = args.Title, FontAttributes = FontAttributes.Bold }, new Label { Text = args.Text }, buttons } };
        }
    }

    public partial class SytadorDialogPage : IInitialize
    {
        public SytadorDialogPage(string body, DialogButtonInfo button) : this("", body, button.Text) { Accepted += (o, e) => button.Command?.Execute(null); }
        public bool CanNavigateBack { get; set; } = true;
        public StackLayout Layout { get; } = new StackLayout();
        public Grid layoutContentGrid { get; } = new Grid();
        public void SetChallengeInformation(string title, string subtitle) => TitleBinding(title);
        public void SetDialogIcon(IconTypes icon) { }

        // Opened by name (PageNames.SytadorDialogPageNestedNavRoute), it shows the dialog handed in the Dialog parameter.
        public void Initialize(INavigationParameters parameters)
        {
            if (!parameters.TryGetValue(PageParameters.Dialog, out SytadorDialogPage dialog)) return;
            (sTitle, sBody) = (dialog.sTitle, dialog.sBody);
            Accepted = dialog.Accepted;
            SingleDialogLabelButton(dialog.btnAccept.Text);
            Init();
        }
    }
}

namespace RalreLia.CreditScore.ViewModels
{
    public partial class BaseCreditScoreViewModel
    {
        protected INavigationService NavigationService => new PageNavigationService((PrismContainer)ContainerLocator.Container, null);

        bool isBusy;
        public bool IsBusy { get => isBusy; set => SetProperty(ref isBusy, value); }

        protected bool SetProperty<T>(ref T field, T value, [System.Runtime.CompilerServices.CallerMemberName] string name = null)
        {
            if (EqualityComparer<T>.Default.Equals(field, value)) return false;
            field = value;
            OnPropertyChanged(name);
            return true;
        }

        protected Task ToggleBusyAsync(bool busy = true) { IsBusy = busy; return Task.CompletedTask; }
    }

    public partial class MainScoreTrackerViewModel
    {
        public bool HasScore => !string.IsNullOrEmpty(creditScoreValue);
        public bool IsUpdating => CreditScore.Services.ProviderService.Instance().IsUpdating;
        // The range the gauge shows.
        public string ScoreRange => !int.TryParse(creditScoreValue, out int s) ? null : s <= 580 ? "Poor (300-580)" : s < 670 ? "Fair (581-669)" : "Good (670-850)";

        // The tablet page's load on appearing: the same reading.
        public void LoadData() => Refresh();

        // Reads the tracker's data again (after the bureau answered).
        public void Refresh()
        {
            var p = CreditScore.Services.ProviderService.Instance();
            (PositiveFactor1, PositiveFactor2, PositiveFactor3, PositiveFactor4) = (p.PosFactor1, p.PosFactor2, p.PosFactor3, p.PosFactor4);
            (NegativeFactor1, NegativeFactor2, NegativeFactor3, NegativeFactor4) = (p.NegFactor1, p.NegFactor2, p.NegFactor3, p.NegFactor4);
            CreditScoreUpdated = string.Format("Last updated: {0}", p.CreditScoreUpdateDate.ToString("MMM dd, yyyy"));
            SetCreditScore(p.CreditScoreValue, p.CreditScoreUpdateDate);
            foreach (var name in new[] { "", nameof(HasScore), nameof(IsUpdating), nameof(ScoreRange) }) OnPropertyChanged(name);
        }
    }

    // The tracker opens on the menu's tap: the service finds where the customer stands.
    public partial class MainScoreTrackerViewModel : INavigatedAware
    {
        public void OnNavigatedFrom(INavigationParameters parameters) { }
        public void OnNavigatedTo(INavigationParameters parameters)
        {
            if (parameters.GetNavigationMode() == NavigationMode.New) { CreditScore.Services.ProviderService.Instance().Clear(); Refresh(); CSIDService.CheckNavigation(); }
        }
    }

    public partial class ScoreFactorsViewModel : INavigatedAware
    {
        string selectedFactorTitle;
        public string SelectedFactorTitle { get => selectedFactorTitle; set { selectedFactorTitle = value; Show(value); } }

        // The bureau's detail for a factor named on the tracker.
        string GetDescription(string factor)
        {
            var p = CreditScore.Services.ProviderService.Instance();
            var f = p.PositiveFactors.Concat(p.NegativeFactors).FirstOrDefault(x => x.ShortDescription == factor);
            return f == null ? string.Empty : f.ShortDescription + ": " + f.DetailedDescription + (string.IsNullOrEmpty(f.ScoreTip) ? "" : " " + f.ScoreTip);
        }

        void Show(string kind)
        {
            var p = CreditScore.Services.ProviderService.Instance();
            bool positive = kind == "Positive";
            (ScoreFactor1, ScoreFactor2, ScoreFactor3, ScoreFactor4) = positive ? (p.PosFactor1, p.PosFactor2, p.PosFactor3, p.PosFactor4) : (p.NegFactor1, p.NegFactor2, p.NegFactor3, p.NegFactor4);
            GetDetails(positive ? "Positive Factors" : "Negative Factors");
        }

        public void OnNavigatedFrom(INavigationParameters parameters) { }
        public void OnNavigatedTo(INavigationParameters parameters) { if (parameters.TryGetValue("ScoreFactor", out string kind)) SelectedFactorTitle = kind; }
    }

    public partial class ScoreTrackerExceptionViewModel
    {
        public string ErrorMessage { get => exceptionMessage; set => ExceptionMessage = value; }
    }

    public partial class ScoreTrackerExperianErrorViewModel
    {
        string statusText;
        public string StatusText { get => statusText; set => SetProperty(ref statusText, value); }

        // The bureau's answer, told on the page.
        async void LoadCreditScore()
        {
            await new CreditScoreClient().GetScore((m, r) => StatusText = r.ErrorGettingData ? CreditScoreResources.CreditScoreErrorMessageText : r.Message);
        }
    }

    public partial class EnterSSNViewModel
    {
        public EnterSSNViewModel() : this(null) { }
        ICommand setSsnAction;
        public ICommand SetSsnAction { get => setSsnAction; set => SetProperty(ref setSsnAction, value); }
        string ssn;
        public string SSN { get => ssn; set => SetProperty(ref ssn, value); }
    }

    public partial class InvalidSSNEntryViewModel
    {
        public InvalidSSNEntryViewModel() : this(null) { }
        ICommand getValidSsnAction;
        public ICommand GetValidSsnAction { get => getValidSsnAction; set => SetProperty(ref getValidSsnAction, value); }
    }

    public partial class FeatureLockedViewModel
    {
        ICommand goBackAction;
        public ICommand GoBackAction { get => goBackAction; set => SetProperty(ref goBackAction, value); }
    }

    public partial class CreditScoreSecondFactorViewModel
    {
        ICommand setActionCommand;
        public ICommand SetActionCommand { get => setActionCommand; set => SetProperty(ref setActionCommand, value); }
        public void SelectVerificationMethod() => _ = CSIDService.Shared.SendCode();
    }

    public partial class CreditScoreSecondFactorWaitingViewModel
    {
        ICommand submitCodeCommmand;
        public ICommand SubmitCodeCommmand { get => submitCodeCommmand; set => SetProperty(ref submitCodeCommmand, value); }
        string code, errorText;
        public string Code { get => code; set => SetProperty(ref code, value); }
        public string ErrorText { get => errorText; set { SetProperty(ref errorText, value); OnPropertyChanged(nameof(HasError)); } }
        public bool HasError => !string.IsNullOrEmpty(errorText);
        public async void VerifyCode() => ErrorText = await CSIDService.Shared.VerifyCode(code);
    }
}

namespace RalreLia.CreditScore.Views
{
    public partial class UnEnrollPage
    {
        public ICommand OnCloseClickCommand { get => btnClose.Command; set => btnClose.Command = value; }
        public ICommand UnEnrollCommand { get => btnUnEnroll.Command; set => btnUnEnroll.Command = value; }
        public ICommand NoThanksTapCommand { get => btnNoThanks.Command; set => btnNoThanks.Command = value; }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            if (!(BindingContext is UnEnrollViewModel)) BindingContext = new UnEnrollViewModel(Navigation, this);
        }
    }

    public partial class ScoreTrackerExceptionPage : INavigatedAware
    {
        public void OnNavigatedFrom(INavigationParameters parameters) { }
        public void OnNavigatedTo(INavigationParameters parameters)
        {
            ExceptionView.ErrorCode = parameters.GetValue<string>("error");
            if (BindingContext is ScoreTrackerExceptionViewModel vm) vm.ErrorMessage = CreditScoreResources.CreditScoreExceptionInlineErrorMessageText;
        }
    }
}
