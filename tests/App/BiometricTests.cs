using System;
using System.Linq;
using Plugin.Fingerprint;
using Plugin.Fingerprint.Abstractions;
using RalreLia;
using RalreLia.Authentication;
using RalreLia.BioMetrics;
using Xamarin.Forms;
using Xunit;
using static Tests.App.AppHarness;

namespace Tests.App
{
	[Collection(AppHarness.Collection)]
	public class BiometricTests : IDisposable
	{
		public void Dispose() => CrossFingerprint.Sensor = null;

		static void OnMain(Action tap) => Pump(() => { tap(); return true; });

		static void Menu(RalreLia.App app, string text)
		{
			var menu = app.VisiblePage.VisibleDescendants().OfType<ListView>().Single();
			OnMain(() => menu.NotifyRowTapped(menu.ItemCells.OfType<TextCell>().ToList().FindIndex(c => c.Text == text)));
		}

		static RalreLia.App OpenFingerprintSettings(string url)
		{
			var app = StartApp(url);
			SignIn(app.VisiblePage, "jdoe", "Sytador#2024");
			Assert.True(Pump(() => app.VisiblePage is MainMenuPage));
			Menu(app, "Fingerprint Sign On");
			Assert.True(Pump(() => app.VisiblePage is BiometricSecurityPage));
			return app;
		}

		static RalreLia.App EnableAndSignOut(string url)
		{
			CrossFingerprint.Sensor = FingerprintAuthenticationResult.Succeeded;
			var app = OpenFingerprintSettings(url);
			OnMain(() => Button(app.VisiblePage, "Enable Fingerprint Sign On").SendClicked());
			Assert.True(Pump(() => app.VisiblePage.FindByName<Label>("EnrolledLabel").IsVisible));
			return app;
		}

		static void SignOut(RalreLia.App app) => OnMain(() => _ = RalreLia.App.Instance.LogoutAndRedirectToLogin());

		[Fact]
		public void OnceEnabledTheNextSignInTakesAFingerprintInsteadOfThePassword()
		{
			using var bank = StartBank(out string url);
			var app = EnableAndSignOut(url);
			Assert.DoesNotContain(app.VisiblePage.VisibleDescendants().OfType<Button>(), b => b.Text == "Enable Fingerprint Sign On");
			SignOut(app);
			Assert.True(Pump(() => app.VisiblePage is MainMenuPage));
			Assert.Equal("Welcome, John.", RalreLia.App.Account.Message);
		}

		[Theory]
		[InlineData(FingerprintAuthenticationResult.Failed, null, "Your fingerprint was not recognized.")]
		[InlineData(FingerprintAuthenticationResult.Succeeded, "0BAD", "The user name or password you entered is incorrect.")]
		public void AnUnrecognizedFingerprintOrDeviceTokenKeepsTheLoginPage(FingerprintAuthenticationResult finger, string token, string message)
		{
			using var bank = StartBank(out string url);
			var app = EnableAndSignOut(url);
			CrossFingerprint.Sensor = finger;
			if (token != null) Xamarin.Essentials.SecureStorage.SetAsync("Encrypted.BiometricToken", token);
			SignOut(app);
			Assert.True(Pump(() => app.VisiblePage is LoginPage && Failure(app.VisiblePage) == message));
			Assert.Null(RalreLia.App.Account);
		}

		[Fact]
		public void DisablingItBringsThePasswordBack()
		{
			using var bank = StartBank(out string url);
			var app = EnableAndSignOut(url);
			OnMain(() => Button(app.VisiblePage, "Disable Fingerprint Sign On").SendClicked());
			Assert.True(Pump(() => app.VisiblePage.VisibleDescendants().OfType<Button>().Any(b => b.Text == "Enable Fingerprint Sign On")));
			Assert.Equal("Fingerprint sign-in is disabled.", app.VisiblePage.FindByName<Label>("MessageLabel").Text);
			SignOut(app);
			Assert.True(Pump(() => app.VisiblePage is LoginPage));
			Assert.False(Pump(() => app.VisiblePage is MainMenuPage, 1500));
		}

		[Fact]
		public void WithoutASensorFingerprintSignInIsNotOffered()
		{
			using var bank = StartBank(out string url);
			var app = OpenFingerprintSettings(url);
			Assert.DoesNotContain(app.VisiblePage.VisibleDescendants().OfType<Button>(), b => b.Text == "Enable Fingerprint Sign On");
			Assert.Equal("This device has no fingerprint sensor.", app.VisiblePage.FindByName<Label>("StatusLabel").Text);
			Xamarin.Essentials.Preferences.Set(Constant.Setting.UseFingerPrintToLogin, true);
			SignOut(app);
			Assert.True(Pump(() => app.VisiblePage is LoginPage));
			Assert.False(Pump(() => app.VisiblePage is MainMenuPage || Failure(app.VisiblePage) != null, 1500));
		}
	}
}
