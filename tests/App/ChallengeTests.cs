using System;
using System.Linq;
using BankServer;
using RalreLia;
using RalreLia.Authentication;
using RalreLia.Authentication.ForgotPasswordPrism;
using Xamarin.Forms;
using Xunit;
using static Tests.App.AppHarness;

namespace Tests.App
{
	[Collection(AppHarness.Collection)]
	public class ChallengeTests
	{
		const string Question = "What was the name of your first pet?";

		static Entry EntryOf(Page page, string id) => page.VisibleDescendants().OfType<Entry>().First(e => e.AutomationId == id);
		static string Error(Page page) => page.FindByName<Label>("ErrorLabel").Text;
		static void Tap(Page page, string text) => Button(page, text).SendClicked();

		static RalreLia.App SignInChallenged(out Page page)
		{
			var app = StartApp(Url);
			SignIn(app.VisiblePage, "asmith", "Challenge#2024");
			Assert.True(Pump(() => app.VisiblePage is WildCardChallengePage));
			page = app.VisiblePage;
			return app;
		}

		static string Url;

		static void Answer(RalreLia.App app, Page page, string answer, string expectedHeader)
		{
			EntryOf(page, "SecurityAnswer").Text = answer;
			Tap(page, "Continue");
			Assert.True(Pump(() => page.FindByName<Label>("Header").Text == expectedHeader && (Error(page) != null || expectedHeader != Question)));
		}

		// Picks SMS or e-mail, reads the code the bank sent there and enters it.
		static void EnterSentCode(Page page, int option, string address, string code = null)
		{
			var cell = page.VisibleDescendants().OfType<TableView>().Single().Root.SelectMany(s => s).OfType<TextCell>().ElementAt(option);
			Outbox.Sent.TryRemove(address, out _);
			cell.Command.Execute(null);
			Assert.True(Pump(() => Outbox.Sent.ContainsKey(address) && page.VisibleDescendants().OfType<Entry>().Any(e => e.AutomationId == "AccessCode")));
			EntryOf(page, "AccessCode").Text = code ?? Outbox.Sent[address];
			Tap(page, "Continue");
		}

		[Fact]
		public void ASecurityQuestionAnsweredRightGoesOnAndAWrongAnswerIsRefused()
		{
			using var bank = StartBank(out Url);
			var app = SignInChallenged(out var page);
			Assert.Equal(Question, page.FindByName<Label>("Header").Text);
			Answer(app, page, "Rex", Question);
			Assert.Equal("The answer you entered is incorrect.", Error(page));
			Assert.Null(RalreLia.App.Account);
			Answer(app, page, "biscuit", "Verify your identity");
		}

		[Theory]
		[InlineData(0, "217-555-0148")]
		[InlineData(1, "asmith@mail.example")]
		public void AnAccessCodeSentBySmsOrEmailIsAcceptedAndAWrongOneRefused(int option, string address)
		{
			using var bank = StartBank(out Url);
			var app = SignInChallenged(out var page);
			Answer(app, page, "Biscuit", "Verify your identity");
			EnterSentCode(page, option, address, "000000");
			Assert.True(Pump(() => Error(page) == "The access code you entered is incorrect."));
			Tap(page, "Resend Code");
			EnterSentCode(page, option, address);
			Assert.True(Pump(() => page.FindByName<Label>("Header").Text == "User Agreement"));
			Assert.Null(RalreLia.App.Account);
		}

		// Passes the question and the access code (by e-mail), up to the user agreement.
		static RalreLia.App ToTheAgreement(out Page page)
		{
			var app = SignInChallenged(out page);
			ToTheAgreement(app, page);
			return app;
		}

		static void ToTheAgreement(RalreLia.App app, Page page)
		{
			Answer(app, page, "Biscuit", "Verify your identity");
			EnterSentCode(page, 1, "asmith@mail.example");
			Assert.True(Pump(() => page.FindByName<Label>("Header").Text == "User Agreement"));
		}

		[Fact]
		public void TheUserAgreementIsAcceptedBeforeTheMenuOpens()
		{
			using var bank = StartBank(out Url);
			var app = ToTheAgreement(out var page);
			Tap(page, "Decline");
			Assert.True(Pump(() => Error(page) == "Please acknowledge the user agreement."));
			Assert.IsType<WildCardChallengePage>(app.VisiblePage);
			Tap(page, "Accept");
			Assert.True(Pump(() => (app.MainPage as NavigationPage)?.RootPage is MainMenuPage && app.VisiblePage is RalreLia.SecurityPage.MFARequiredPage));
			Assert.NotNull(RalreLia.App.Account);
		}

		// Asks for the user's temporary password on the forgot-password page and submits the one e-mailed.
		static void SubmitTemporaryPassword(RalreLia.App app, string user, string address)
		{
			Tap(app.VisiblePage, "Forgot Password?");
			Assert.True(Pump(() => app.VisiblePage is ForgotPasswordPage));
			var page = app.VisiblePage;
			EntryOf(page, "ForgotUserName").Text = user;
			Outbox.Sent.TryRemove(address, out _);
			Tap(page, "Send Temporary Password");
			Assert.True(Pump(() => Outbox.Sent.ContainsKey(address)));
			EntryOf(page, "TempPassword").Text = Outbox.Sent[address];
			Tap(page, "Submit");
		}

		// Sets the new password, which then signs the user in (up to what follows the sign-in).
		static void ChangePasswordAndSignIn(RalreLia.App app, string user, Func<bool> signedIn)
		{
			Assert.True(Pump(() => app.VisiblePage is ForgotPasswordChangePasswordPage));
			var page = app.VisiblePage;
			Assert.Contains(page.VisibleDescendants().OfType<Label>(), l => l.Text == user);   // the form names whose password it sets
			EntryOf(page, "NewPassword").Text = "Fresh#Start9";
			EntryOf(page, "ConfirmPassword").Text = "Fresh#Start9";
			Tap(page, "Change Password");
			Assert.True(Pump(() => app.VisiblePage is LoginPage));
			SignIn(app.VisiblePage, user, "Fresh#Start9");
			Assert.True(Pump(signedIn));
		}

		[Fact]
		public void ForgotPasswordLeadsToANewPasswordThatSignsIn()
		{
			using var bank = StartBank(out Url);
			var app = StartApp(Url);
			SubmitTemporaryPassword(app, "jdoe", "jdoe@mail.example");
			ChangePasswordAndSignIn(app, "jdoe", () => app.VisiblePage is MainMenuPage);
		}

		[Fact]
		public void ForgotPasswordRunsTheSignInChallengesBeforeTheNewPassword()
		{
			using var bank = StartBank(out Url);
			var app = StartApp(Url);
			SubmitTemporaryPassword(app, "asmith", "asmith@mail.example");
			Assert.True(Pump(() => app.VisiblePage is WildCardChallengePage));
			var page = app.VisiblePage;
			ToTheAgreement(app, page);
			Tap(page, "Accept");
			ChangePasswordAndSignIn(app, "asmith", () => app.VisiblePage is WildCardChallengePage);
		}

		[Fact]
		public void ForgotPasswordRefusesAnEmptyOrWrongTemporaryPasswordAndAnUnknownUser()
		{
			using var bank = StartBank(out Url);
			var app = StartApp(Url);
			Tap(app.VisiblePage, "Forgot Password?");
			Assert.True(Pump(() => app.VisiblePage is ForgotPasswordPage));
			var page = app.VisiblePage;
			string error() => page.VisibleDescendants().OfType<Label>().First(l => l.AutomationId == "ForgotError").Text;
			Tap(page, "Submit");
			Assert.Equal("Enter the temporary password we e-mailed to you.", error());
			EntryOf(page, "ForgotUserName").Text = "nobody";
			Tap(page, "Send Temporary Password");
			Assert.False(Pump(() => Outbox.Sent.ContainsKey("nobody"), 1000));
			EntryOf(page, "TempPassword").Text = "T000000";
			Tap(page, "Submit");
			Assert.True(Pump(() => error() == "The user name or password you entered is incorrect."));
			Assert.IsType<ForgotPasswordPage>(app.VisiblePage);
		}

		[Theory]
		[InlineData("Fresh#Start9", "Other#Start9", "ConfirmPasswordError", "The passwords do not match.")]
		[InlineData("short1A", "short1A", "NewPasswordError", "The password must be 8 to 32 characters long.")]
		[InlineData("alllowercase1", "alllowercase1", "NewPasswordError", "The password must contain upper and lower case letters and a number.")]
		[InlineData("Xjdoe12345", "Xjdoe12345", "NewPasswordError", "The password must not contain your user name.")]
		public void ChangePasswordFromSecurityRefusesPasswordsBreakingTheRules(string password, string confirm, string label, string message)
		{
			using var bank = StartBank(out Url);
			var app = StartApp(Url);
			SignIn(app.VisiblePage, "jdoe", "Sytador#2024");
			Assert.True(Pump(() => app.VisiblePage is MainMenuPage));
			var menu = app.VisiblePage.VisibleDescendants().OfType<ListView>().Single();
			menu.NotifyRowTapped(menu.ItemsSource.Cast<MainMenuItem>().ToList().FindIndex(i => i.Title == "Security"));
			Assert.True(Pump(() => app.VisiblePage is ForgotPasswordChangePasswordPage));
			var page = app.VisiblePage;
			EntryOf(page, "NewPassword").Text = password;
			EntryOf(page, "ConfirmPassword").Text = confirm;
			Tap(page, "Change Password");
			Assert.True(Pump(() => page.VisibleDescendants().OfType<Label>().First(l => l.AutomationId == label).Text == message));
			Assert.IsType<ForgotPasswordChangePasswordPage>(app.VisiblePage);
		}

		[Fact]
		public void TheMfaRequiredPopUpShowsWhenTheBankAsksForStrongMfa()
		{
			using var bank = StartBank(out Url);
			var app = ToTheAgreement(out var page);
			Tap(page, "Accept");
			Assert.True(Pump(() => app.VisiblePage is RalreLia.SecurityPage.MFARequiredPage));
			var popup = app.VisiblePage;
			Assert.True(Pump(() => popup.VisibleDescendants().OfType<Label>().First(l => l.AutomationId == "MFATitle").Text == "Extra Security Required"));
			Tap(popup, "Not Now");
			Assert.True(Pump(() => app.VisiblePage is MainMenuPage));
		}
	}
}
