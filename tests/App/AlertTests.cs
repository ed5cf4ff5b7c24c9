using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using Core.Common.Public.Alerts;
using Enterprise.Serialization;
using RalreLia;
using RalreLia.Alerts.LowBalance.Models;
using RalreLia.Alerts.LowBalance.Views;
using RalreLia.Views.Alerts;
using Xamarin.Forms;
using Xunit;
using static Tests.App.AppHarness;

namespace Tests.App
{
	[Collection(AppHarness.Collection)]
	public class AlertTests
	{
		// Signs in and opens Account Alerts from the menu.
		static RalreLia.App OpenAlerts(string url, string user = "jdoe", string password = "Sytador#2024")
		{
			var app = StartApp(url);
			SignIn(app.VisiblePage, user, password);
			Assert.True(Pump(() => app.VisiblePage is MainMenuPage));
			var menu = app.VisiblePage.VisibleDescendants().OfType<ListView>().Single();
			OnMain(() => menu.NotifyRowTapped(menu.ItemCells.OfType<TextCell>().ToList().FindIndex(c => c.Text == "Account Alerts")));
			Assert.True(Pump(() => app.VisiblePage is NoVerifiedEmailPage || Rows(app).Count > 0));
			return app;
		}

		static void OnMain(System.Action tap) => Pump(() => { tap(); return true; });

		static List<LowBalanceAccount> Rows(RalreLia.App app) => app.VisiblePage is LowBalanceOverviewPage page
			? page.FindByName<ListView>("list").ItemsSource?.Cast<LowBalanceAccount>().ToList() ?? new List<LowBalanceAccount>() : new List<LowBalanceAccount>();

		static string Text(RalreLia.App app, string id) => app.VisiblePage.VisibleDescendants().OfType<Label>().First(l => l.AutomationId == id).Text;

		static void Tap(RalreLia.App app, string textOrId) => OnMain(() => app.VisiblePage.VisibleDescendants().OfType<Button>().First(b => b.Text == textOrId || b.AutomationId == textOrId).SendClicked());

		// Opens the setup page of the row-th account, types the amount and saves.
		static void SetAlert(RalreLia.App app, int row, string amount, bool acceptTerms, bool push = false)
		{
			OnMain(() => app.VisiblePage.FindByName<ListView>("list").NotifyRowTapped(row));
			Assert.True(Pump(() => app.VisiblePage is LowBalanceSetupPage));
			OnMain(() => app.VisiblePage.VisibleDescendants().OfType<Entry>().First(e => e.AutomationId == "LbaAmount").Text = amount);
			if (acceptTerms) Tap(app, "LbaTerms");
			if (push) Tap(app, "LbaPush");
			Tap(app, "LbaSave");
		}

		[Fact]
		public void SetAlertIsListedThenTurnedOffAndOnAndChanged()
		{
			using (StartBank(out string url))
			{
				var app = OpenAlerts(url);
				Assert.Equal(new[] { "Everyday Checking ••1001", "High Yield Savings ••1002" }, Rows(app).Select(r => r.AccountNickName));
				Assert.All(Rows(app), r => Assert.Equal("No alert set", r.AlertText));

				SetAlert(app, 0, "150", acceptTerms: true, push: true);
				Assert.True(Pump(() => app.VisiblePage is LowBalanceOverviewPage && Rows(app)[0].AlertText == "Below $150 by e-mail and push"));
				Assert.Equal("On", Rows(app)[0].AccountStatusText);

				Tap(app, "Turn off: Everyday Checking");
				Assert.True(Pump(() => Rows(app)[0].AccountStatusText == "Off"));
				Tap(app, "Turn on: Everyday Checking");
				Assert.True(Pump(() => Rows(app)[0].AccountStatusText == "On"));

				SetAlert(app, 0, "75", acceptTerms: false, push: true);   // the terms stay accepted; push is turned off
				Assert.True(Pump(() => app.VisiblePage is LowBalanceOverviewPage && Rows(app)[0].AlertText == "Below $75 by e-mail"));
			}
		}

		[Fact]
		public void SaveNeedsAnAmountAndTheTerms()
		{
			using (StartBank(out string url))
			{
				var app = OpenAlerts(url);
				SetAlert(app, 1, "", acceptTerms: true);
				Assert.Equal("Enter an amount above $0.", Text(app, "LbaError"));
				Tap(app, "LbaTerms");
				OnMain(() => app.VisiblePage.VisibleDescendants().OfType<Entry>().First().Text = "200");
				Tap(app, "LbaSave");
				Assert.Equal("Accept the terms to set the alert.", Text(app, "LbaError"));
				Assert.True(app.VisiblePage is LowBalanceSetupPage);
			}
		}

		[Fact]
		public void UserWithNoVerifiedEmailIsSentToTheNoVerifiedEmailPage()
		{
			using (StartBank(out string url))
			{
				var app = OpenAlerts(url, "bkim", "Cards#2024");
				Assert.True(Pump(() => app.VisiblePage is NoVerifiedEmailPage));
				Assert.Equal("No verified e-mail address", Text(app, "NoVerifiedEmail"));
			}
		}

		// The bank's rules: a threshold above zero, a way to send it, e-mail only to a verified address, on/off only for a set alert, the user's own accounts.
		[Fact]
		public async Task BankRefusesAlertsItCannotSend()
		{
			using var server = StartBank(out string url);
			var client = new HttpClient(new HttpClientHandler { CookieContainer = new CookieContainer() });
			async Task<(HttpStatusCode, LowBalanceAlertResponse)> Post(string path, string alert)
			{
				var answer = await client.PostAsync(url + path, new StringContent(alert == null ? "" : "{\"alert\":" + alert + "}", Encoding.UTF8, "application/json"));
				var text = await answer.Content.ReadAsStringAsync();
				return (answer.StatusCode, answer.StatusCode == HttpStatusCode.Unauthorized ? null : JsonTypeDeserializer.Deserialize<LowBalanceAlertResponse>(text));
			}
			Assert.Equal(HttpStatusCode.Unauthorized, (await Post("rest/alerts/lowbalance", null)).Item1);
			await client.PostAsync(url + "rest/authentication/signin", new StringContent("{\"authentication\":{\"user\":{\"principal\":\"bkim\",\"password\":\"Cards#2024\"}}}", Encoding.UTF8, "application/json"));

			Assert.Equal("There is no verified e-mail address.", (await Post("rest/alerts/lowbalance/save", "{\"account\":\"4001\",\"amount\":50,\"email\":true}")).Item2.Message);
			Assert.Equal("Enter an amount above zero.", (await Post("rest/alerts/lowbalance/save", "{\"account\":\"4001\",\"amount\":0,\"push\":true}")).Item2.Message);
			Assert.Equal("Choose e-mail or push notification.", (await Post("rest/alerts/lowbalance/save", "{\"account\":\"4001\",\"amount\":50}")).Item2.Message);
			Assert.Equal(404, (await Post("rest/alerts/lowbalance/save", "{\"account\":\"1001\",\"amount\":50,\"push\":true}")).Item2.StatusCode);
			Assert.Equal(404, (await Post("rest/alerts/lowbalance/status", "{\"account\":\"4001\",\"enabled\":false}")).Item2.StatusCode);

			var saved = (await Post("rest/alerts/lowbalance/save", "{\"account\":\"4001\",\"amount\":50,\"push\":true,\"device\":\"Phone\"}")).Item2;
			Assert.True(saved.Success && saved.Alerts.Single().IsEnabled && saved.Alerts.Single().AlertAmount == 50);
			Assert.Equal("Phone", (await Post("rest/alerts/devices", null)).Item2.Alerts.Single().DeviceName);
			Assert.False((await Post("rest/alerts/lowbalance/status", "{\"account\":\"4001\",\"enabled\":false}")).Item2.Alerts.Single().IsEnabled);
		}
	}
}
