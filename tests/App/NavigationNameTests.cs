using System.Linq;
using BankServer;
using RalreLia;
using RalreLia.Authentication.ContactInformation.Views;
using RalreLia.SendMoney.Views;
using RalreLia.Views.Info;
using RalreLia.Views.Locations;
using Rg.Plugins.Popup.Services;
using Xamarin.Forms;
using Xunit;
using static Tests.App.AppHarness;

namespace Tests.App
{
	// The names the code navigates by reach the pages the program has for them.
	[Collection(AppHarness.Collection)]
	public class NavigationNameTests
	{
		static void Tap(Page page, string text) => Pump(() => { Button(page, text).SendClicked(); return true; });

		static void Menu(RalreLia.App app, string entry)
		{
			Pump(() => { (app.MainPage as NavigationPage)?.PopToRootAsync(); return app.VisiblePage is MainMenuPage; });
			var menu = app.VisiblePage.VisibleDescendants().OfType<ListView>().Single();
			Pump(() => { menu.NotifyRowTapped(menu.ItemCells.OfType<TextCell>().ToList().FindIndex(c => c.Text == entry)); return true; });
		}

		static string[] Labels(Page page) => page.VisibleDescendants().OfType<Label>().Select(l => l.Text).Where(t => !string.IsNullOrEmpty(t)).ToArray();

		[Fact]
		public void TheLocatorTheMfaSmsSetupContactsMaintenanceDialogAndFaqOpenTheirPages()
		{
			using var bank = StartBank(out string url);
			PopupNavigation.Instance = new PopupNavigationImpl();
			var app = StartApp(url);
			Tap(app.VisiblePage, "Find a Branch or ATM");
			Assert.True(Pump(() => app.VisiblePage is LocationsPage));
			Pump(() => { app.VisiblePage.Navigation.PopModalAsync(); return app.VisiblePage is RalreLia.Authentication.LoginPage; });
			SignIn(app.VisiblePage, "asmith", "Challenge#2024");
			Assert.True(Pump(() => app.VisiblePage.VisibleDescendants().OfType<Entry>().Any(e => e.AutomationId == "SecurityAnswer")));
			var page = app.VisiblePage;
			page.VisibleDescendants().OfType<Entry>().First(e => e.AutomationId == "SecurityAnswer").Text = "Biscuit";
			Tap(page, "Continue");
			Assert.True(Pump(() => page.VisibleDescendants().OfType<TableView>().Any()));
			Outbox.Sent.TryRemove("asmith@mail.example", out _);
			page.VisibleDescendants().OfType<TableView>().Single().Root.SelectMany(s => s).OfType<TextCell>().ElementAt(1).Command.Execute(null);
			Assert.True(Pump(() => Outbox.Sent.ContainsKey("asmith@mail.example") && page.VisibleDescendants().OfType<Entry>().Any(e => e.AutomationId == "AccessCode")));
			page.VisibleDescendants().OfType<Entry>().First(e => e.AutomationId == "AccessCode").Text = Outbox.Sent["asmith@mail.example"];
			Tap(page, "Continue");
			Assert.True(Pump(() => Labels(page).Contains("User Agreement")));
			Tap(page, "Accept");
			Assert.True(Pump(() => app.VisiblePage is RalreLia.SecurityPage.MFARequiredPage));
			Tap(app.VisiblePage, "Set Up Text Messages");
			Assert.True(Pump(() => app.VisiblePage is ContactInfoLandingPage));

			app = StartApp(url);
			SignIn(app.VisiblePage, "jdoe", "Sytador#2024");
			Menu(app, "Contact Us");
			Tap(app.VisiblePage, "Locate a Branch or ATM");
			Assert.True(Pump(() => app.VisiblePage is LocationsPage));
			Menu(app, "Send Money");
			Tap(app.VisiblePage, "Accept");
			Assert.True(Pump(() => app.VisiblePage is SendMoneyOverviewPage));
			Tap(app.VisiblePage, "All contacts");
			Assert.True(Pump(() => app.VisiblePage is SendMoneyViewContactsPage p && Labels(p).SequenceEqual(new[] { "Maria Garcia", "Tom Baker" })));
			Menu(app, "FAQ");
			Assert.True(Pump(() => app.VisiblePage is WebDocumentPage p && ((UrlWebViewSource)p.FindByName<WebView>("Web").Source).Url == Constants.FAQ));
			CreditBureau.Fault = "maintenance";
			try
			{
				Menu(app, "Credit Score");
				Assert.True(Pump(() => app.VisiblePage is RalreLia.CreditScore.Views.CreditScoreTermsPage));
				Tap(app.VisiblePage, "Accept");
				Assert.True(Pump(() => PopupNavigation.Instance.PopupStack.LastOrDefault() is Page dialog && Labels(dialog).Any(l => l.StartsWith("Sorry, we are currently performing some maintenance."))));
				Tap(PopupNavigation.Instance.PopupStack.Last(), "Close");
				Assert.True(Pump(() => PopupNavigation.Instance.PopupStack.Count == 0 && app.VisiblePage is MainMenuPage));
			}
			finally { CreditBureau.Fault = null; }
		}
	}
}
