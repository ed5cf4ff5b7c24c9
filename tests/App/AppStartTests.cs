using System.Linq;
using System.Net;
using System.Net.Http;
using RalreLia;
using RalreLia.Authentication;
using RalreLia.Services;
using Xamarin.Forms;
using Xunit;
using static Tests.App.AppHarness;

namespace Tests.App
{
	[Collection(AppHarness.Collection)]
	public class AppStartTests
	{
		[Fact]
		public void StartsOnTheLoginPage()
		{
			using var bank = StartBank(out string url);
			var app = StartApp(url);
			Assert.IsType<LoginPage>(app.VisiblePage);
			Assert.Null(Failure(app.VisiblePage));
		}

		[Fact]
		public void SignInWithTheSeededUserReachesTheMainMenu()
		{
			using var bank = StartBank(out string url);
			var app = StartApp(url);
			SignIn(app.VisiblePage, "jdoe", "Sytador#2024");
			Assert.True(Pump(() => app.VisiblePage is MainMenuPage));
			var rows = app.VisiblePage.VisibleDescendants().OfType<ListView>().Single().ItemCells.OfType<TextCell>().Select(c => c.Text).ToList();
			Assert.Contains("Account Overview", rows);
			Assert.Equal("Logout", rows.Last());
			Assert.NotNull(RalreLia.App.Account);
		}

		[Theory]
		[InlineData("jdoe", "wrong", "The user name or password you entered is incorrect.")]
		[InlineData("", "Sytador#2024", "The user name or password you entered is incorrect.")]
		public void ARefusedSignInShowsWhyAndStaysOnTheLoginPage(string user, string password, string message)
		{
			using var bank = StartBank(out string url);
			var app = StartApp(url);
			SignIn(app.VisiblePage, user, password);
			Assert.True(Pump(() => Failure(app.VisiblePage) != null));
			Assert.Equal(message, Failure(app.VisiblePage));
			Assert.IsType<LoginPage>(app.VisiblePage);
			Assert.Null(RalreLia.App.Account);
		}

		[Fact]
		public void RepeatedWrongPasswordsLockTheAccount()
		{
			using var bank = StartBank(out string url);
			var app = StartApp(url);
			for (int i = 1; i <= BankServer.AuthEndpoints.MaxFailedAttempts; i++)
			{
				SignIn(app.VisiblePage, "jdoe", "wrong" + i);
				Assert.True(Pump(() => Failure(app.VisiblePage) != null && ((LoginPageViewModel)app.VisiblePage.BindingContext).UserLogonResult != 0));
				((LoginPageViewModel)app.VisiblePage.BindingContext).HasError = false;
				((LoginPageViewModel)app.VisiblePage.BindingContext).UserLogonResult = 0;
			}
			SignIn(app.VisiblePage, "jdoe", "Sytador#2024");
			Assert.True(Pump(() => Failure(app.VisiblePage) != null));
			Assert.StartsWith("Your account is locked.", Failure(app.VisiblePage));
			Assert.IsType<LoginPage>(app.VisiblePage);
		}

		[Fact]
		public void AnUnreachableServerShowsAFailureAndStaysOnTheLoginPage()
		{
			string url;
			using (StartBank(out url)) { }
			var app = StartApp(url);
			SignIn(app.VisiblePage, "jdoe", "Sytador#2024");
			Assert.True(Pump(() => Failure(app.VisiblePage) != null));
			Assert.IsType<LoginPage>(app.VisiblePage);
			Assert.Contains(Page.PendingAlerts, a => a.Message == "Login was not authenticated.");
		}

		[Fact]
		public void LogoutReturnsToTheLoginPageAndEndsTheServerSession()
		{
			using var bank = StartBank(out string url);
			var app = StartApp(url);
			SignIn(app.VisiblePage, "jdoe", "Sytador#2024");
			Assert.True(Pump(() => app.VisiblePage is MainMenuPage));
			string cookie = ApiCommon.Cookies.GetCookieHeader(new System.Uri(url));
			Assert.NotEmpty(cookie);

			var menu = app.VisiblePage.VisibleDescendants().OfType<ListView>().Single();
			menu.NotifyRowTapped(menu.ItemCells.Count - 1);
			Assert.True(Pump(() => app.VisiblePage is LoginPage));
			Assert.Null(RalreLia.App.Account);

			var old = new HttpRequestMessage(HttpMethod.Post, url + "rest/authentication/signout");
			old.Headers.Add("Cookie", cookie);
			Assert.Equal(HttpStatusCode.Unauthorized, new HttpClient().Send(old).StatusCode);
		}
	}
}
