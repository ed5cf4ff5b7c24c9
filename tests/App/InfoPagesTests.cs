using System.Linq;
using RalreLia;
using RalreLia.Views.Info;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xunit;
using static Tests.App.AppHarness;

namespace Tests.App
{
	[Collection(AppHarness.Collection)]
	public class InfoPagesTests
	{
		static RalreLia.App Open(string url, string entry)
		{
			var app = StartApp(url);
			SignIn(app.VisiblePage, "jdoe", "Sytador#2024");
			Assert.True(Pump(() => app.VisiblePage is MainMenuPage));
			var menu = app.VisiblePage.VisibleDescendants().OfType<ListView>().Single();
			Pump(() => { menu.NotifyRowTapped(menu.ItemCells.OfType<TextCell>().ToList().FindIndex(c => c.Text == entry)); return true; });
			return app;
		}

		[Fact]
		public void ContactUsHandsTheTappedNumberAndAddressToTheDevice()
		{
			using var bank = StartBank(out string url);
			var app = Open(url, "Contact Us");
			Assert.True(Pump(() => app.VisiblePage is ContactUsPage));
			EssentialsRequests.Clear();
			Button(app.VisiblePage, "1-800-555-0130").SendClicked();
			Button(app.VisiblePage, "customercare@sytadorbank.com").SendClicked();
			Assert.True(Pump(() => EssentialsRequests.All.Count == 2));
			var all = EssentialsRequests.All.Select(r => r.ToString()).ToList();
			Assert.Contains("PhoneDialer: 1-800-555-0130", all);
			Assert.Contains("Email: customercare@sytadorbank.com", all);
			Assert.Equal("Sytador Mobile Banking", ((EmailMessage)EssentialsRequests.All.Single(r => r.Kind == "Email").Data).Subject);
		}

		[Fact]
		public void AboutShowsTheAppVersion()
		{
			using var bank = StartBank(out string url);
			var app = Open(url, "About");
			Assert.True(Pump(() => app.VisiblePage is AboutUsPage));
			Assert.True(Pump(() => app.VisiblePage.FindByName<Label>("VersionLabel").Text == "Version: " + AppInfo.VersionString));
		}

		[Fact]
		public void TermsListsTheDocumentsAndATapOpensItsPage()
		{
			using var bank = StartBank(out string url);
			var app = Open(url, "Terms");
			Assert.True(Pump(() => app.VisiblePage is TermsPage));
			var list = app.VisiblePage.FindByName<ListView>("TermsListView");
			Assert.Equal(8, list.ItemCells.Count);
			Pump(() => { list.NotifyRowTapped(0); return true; });
			Assert.True(Pump(() => app.VisiblePage is PdfViewerPage p && p.Title == "Online Banking"));
			Assert.Equal(Constants.OnlineBankingTerms, ((UrlWebViewSource)app.VisiblePage.FindByName<WebView>("Web").Source).Url);

			// A document opens again with its title after going back.
			for (var time = 0; time < 2; time++)
			{
				app.MainPage.SendBackButtonPressed();
				Assert.True(Pump(() => app.VisiblePage is TermsPage));
				Pump(() => { list.NotifyRowTapped(1); return true; });
				Assert.True(Pump(() => app.VisiblePage is PdfViewerPage p && p.Title == "Mobile Deposit"));
			}
		}

		[Fact]
		public void PrivacyPolicyOpensItsWebPage()
		{
			using var bank = StartBank(out string url);
			var app = Open(url, "Privacy Policy");
			Assert.True(Pump(() => app.VisiblePage is WebDocumentPage p && p.FindByName<WebView>("Web").Source is UrlWebViewSource s && s.Url == Constants.PrivacyPolicy));
			Button(app.VisiblePage, "Done").SendClicked();
			Assert.True(Pump(() => app.VisiblePage is MainMenuPage));
		}
	}
}
