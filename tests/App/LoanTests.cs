using System.Linq;
using RalreLia;
using RalreLia.Loans.Services;
using RalreLia.Loans.Views;
using Xamarin.Forms;
using Xunit;
using static Tests.App.AppHarness;

namespace Tests.App
{
	[Collection(AppHarness.Collection)]
	public class LoanTests
	{
		static RalreLia.App OpenSelection(string url, string applicant)
		{
			var app = StartApp(url);
			SignIn(app.VisiblePage, "jdoe", "Sytador#2024");
			Assert.True(Pump(() => app.VisiblePage is MainMenuPage));
			var menu = app.VisiblePage.VisibleDescendants().OfType<ListView>().Single();
			Pump(() => { menu.NotifyRowTapped(menu.ItemCells.OfType<TextCell>().ToList().FindIndex(c => c.Text == "Loan Application")); return true; });
			Assert.True(Pump(() => app.VisiblePage is LoanMenuPage));
			Button(app.VisiblePage, applicant).SendClicked();
			Assert.True(Pump(() => Popup is HomeImprovementLoanSelectionPage));
			return app;
		}

		static Page Popup => Rg.Plugins.Popup.Services.PopupNavigation.Instance.PopupStack.LastOrDefault();

		static LoansPageViewModel Loans => (LoansPageViewModel)Application.Current.Resources["loansAlrezaMessaging"];

		[Fact]
		public void LoanApplicationWalksTheSelectionToTheApplicationPageForTheChosenApplicant()
		{
			using var bank = StartBank(out string url);
			var app = OpenSelection(url, "Co-Borrower");
			Button(Popup, "OK").SendClicked();
			Assert.True(Pump(() => app.VisiblePage is LoanApplicationPage && Popup == null));
			Assert.Equal("Co-Borrower", Loans.SelectedApplicant.Name);
			Assert.False(Loans.ResultSwitchBankLoanVisible);
		}

		[Fact]
		public void AnUnknownApplicantOrCloseEndsTheSelectionWithoutAnApplication()
		{
			using var bank = StartBank(out string url);
			var app = OpenSelection(url, "Applicant");
			Loans.SwitchBankLoanApplicantId = 9;
			Button(Popup, "OK").SendClicked();
			Assert.True(Pump(() => Popup == null && app.VisiblePage is LoanMenuPage));
			Button(app.VisiblePage, "Applicant").SendClicked();
			Assert.True(Pump(() => Popup is HomeImprovementLoanSelectionPage));
			Button(Popup, "Close").SendClicked();
			Assert.True(Pump(() => Popup == null && app.VisiblePage is LoanMenuPage));
			Assert.Null(Loans.SelectedApplicant);
			Assert.False(LoanMenuPage.StartLoanApplication);
		}
	}
}
