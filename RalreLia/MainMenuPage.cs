// The main menu (named by the code as MainMenuPage / NavigationMenu, missing from the first commit): one row per feature.
using System.Collections.Generic;
using System.Threading.Tasks;
using Prism.Navigation;
using RalreLia.Helpers;
using RalreLia.ViewModels;
using Xamarin.CommunityToolkit.ObjectModel;
using Xamarin.Forms;

namespace RalreLia
{
    public class MainMenuPage : BaseMainPage
    {
        public MainMenuPage()
        {
            Title = "Menu";
            NavMenu = new NavigationMenu();
            SetContent(NavMenu);
        }
    }

    public class MainMenuItem
    {
        public MainMenuItem(string title, string icon, string automationId, string pageName = null)
        {
            Title = title;
            Icon = icon;
            AutomationId = automationId;
            PageName = pageName;
        }

        public string Title { get; }
        public string Icon { get; }
        public string AutomationId { get; }
        // The registered page it opens; null while its feature is not in the build.
        public string PageName { get; }
    }

    public class NavigationMenu : ListView
    {
        // The title of the menu's header row (the MFA pop-up reads it).
        public new string Header { get; set; }

        public NavigationMenu()
        {
            AutomationId = "MainMenu";
            ItemTemplate = new DataTemplate(() =>
            {
                var cell = new ImageCell();
                cell.SetBinding(TextCell.TextProperty, nameof(MainMenuItem.Title));
                cell.SetBinding(ImageCell.ImageSourceProperty, nameof(MainMenuItem.Icon));
                return cell;
            });
            this.SetBinding(ItemsSourceProperty, nameof(MainMenuPageViewModel.Items));
            ItemTapped += (s, e) => (BindingContext as MainMenuPageViewModel)?.SelectCommand.ExecuteAsync((MainMenuItem)e.Item);
        }
    }

    public class MainMenuPageViewModel : ViewModelBase
    {
        public MainMenuPageViewModel(INavigationService navigationService) : base(navigationService)
        {
            Title = "Menu";
            SelectCommand = new AsyncCommand<MainMenuItem>(Select);
            Items = new List<MainMenuItem>
            {
                new MainMenuItem("Account Overview", Constants.SVGHome, AutomationLabelResources.MainMenu_AccountOverview, RalreLia.Pages.AccountsOverviewTabbedPage.PageName),
                new MainMenuItem("Transfer", Constants.SVGTransfers, AutomationLabelResources.MainMenu_Transfer, "ScheduleTransferPage"),
                new MainMenuItem("Bill Pay", Constants.SVGBillPay, AutomationLabelResources.MainMenu_Bill_Pay, "BillPayPage"),
                new MainMenuItem("Send Money", Constants.SVGP2P, AutomationLabelResources.MainMenu_SendMoney, "SendMoneyAcceptTermsPopupPage"),
                new MainMenuItem("Western Union", Constants.SVGCash, AutomationLabelResources.MainMenu_WesternUnion, "WesternUnionPage"),
                new MainMenuItem("Deposit", Constants.SVGDeposit, AutomationLabelResources.MainMenu_Deposit, "DepositsPage"),
                new MainMenuItem("Debit Cards", Constants.SVGDebitCard, "MainMenu_DebitCards", RouteNames.DebitCards.DEBIT_CARD_HOME_PAGE),
                new MainMenuItem("Statements", Constants.SVGStatements, "MainMenu_Statements", "StatementsPage"),
                new MainMenuItem("Tax Documents", Constants.SVGTaxDocuments, AutomationLabelResources.MainMenu_TaxDocuments, "TaxDocumentsPage"),
                new MainMenuItem("Account Alerts", Constants.SVGClock, AutomationLabelResources.MainMenu_AccountAlerts, RalreLia.Alerts.LowBalance.ViewModels.LowBalanceOverviewPageViewModel.PageName),
                new MainMenuItem("Locations", Constants.SVGLocations, AutomationLabelResources.MainMenu_Locations, "LocationsPage"),
                new MainMenuItem("Contact Us", Constants.SVGContactUs, AutomationLabelResources.MainMenu_ContactUs, "ContactUsPage"),
                new MainMenuItem("FAQ", Constants.SVGQuestionSquare, AutomationLabelResources.MainMenu_FAQ, "SytadorPrismWebPage?URL=" + System.Uri.EscapeDataString(Constants.FAQ) + "&bDoneButton=true"),
                new MainMenuItem("Contact Information", Constants.SVGContactUs, "MainMenu_ContactInformation", "ContactInfoLandingPage"),
                new MainMenuItem("Security", Constants.SVGSecurity, AutomationLabelResources.MainMenu_Security, "ForgotPasswordChangePasswordPage"),
                new MainMenuItem("Fingerprint Sign On", Constants.SVGSecurity, "MainMenu_FingerprintSignOn", "BiometricSecurityPage"),
                new MainMenuItem("Loan Application", Constants.SVGLoanApplication, AutomationLabelResources.MainMenu_LoanApplication, "LoanMenuPage"),
                new MainMenuItem("My Rewards", Constants.SVGMyRewards, AutomationLabelResources.MainMenu_MyRewards, "MyRewardsSummaryPage"),
                new MainMenuItem("Credit Score", Constants.SVGStatements, "MainMenu_CreditScore", RalreLia.CreditScore.PageNames.CreditScorePage),
                new MainMenuItem("About", Constants.SVGQuestionSquare, AutomationLabelResources.MainMenu_AboutThisApp, "AboutUsPage"),
                new MainMenuItem("Terms", Constants.SVGCopyPaste, AutomationLabelResources.MainMenu_TermsAndConditions, "TermsPage"),
                new MainMenuItem("Privacy Policy", Constants.SVGSecurity, AutomationLabelResources.MainMenu_PrivacyPolicy, "SytadorPrismWebPage?URL=" + System.Uri.EscapeDataString(Constants.PrivacyPolicy) + "&bDoneButton=true"),
                new MainMenuItem(RalreLia.AppResources.Logout, Constants.SVGLogOut, AutomationLabelResources.MainMenu_Logout),
            };
        }

        public IReadOnlyList<MainMenuItem> Items { get; }
        public AsyncCommand<MainMenuItem> SelectCommand { get; }

        async Task Select(MainMenuItem item)
        {
            if (item == null) return;
            if (item.AutomationId == AutomationLabelResources.MainMenu_Logout)
                await App.Instance.LogoutAndRedirectToLogin();
            else if (item.PageName != null)
                await NavigationService.NavigateAsync(item.PageName);
            else
                await Application.Current.MainPage.DisplayAlert(item.Title, "This feature is not available yet.", "OK");
        }
    }
}

namespace RalreLia.Helpers
{
    public class ShimmerHomeEntity
    {
        public string TadsText { get; set; }
        public int MaxRows { get; set; }
        public int MaxTimesForRepeat { get; set; }
    }

    // A placeholder block shown while a tile loads.
    public class Shimmer : BoxView { }

    public partial class BaseMainPage
    {
        protected ShimmerHomeEntity[] shimmerdata;
        protected Dictionary<string, Shimmer> shimmerDict;
    }
}
