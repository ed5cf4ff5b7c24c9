using System.IO;
using System.Linq;
using RalreLia.Controls;
using RalreLia.Deposits;
using RalreLia.Views.Deposits;
using Xamarin.Forms;
using Xunit;
using static Tests.App.AppHarness;

namespace Tests.App
{
	[Collection(AppHarness.Collection)]
	public class DepositTests
	{
		static readonly byte[] Front = { 0x89, 0x50, 0x4E, 0x47, 1, 2, 3 }, Back = { 0x89, 0x50, 0x4E, 0x47, 4, 5, 6 };

		// Signs in and opens Deposit from the main menu; the terms come first, accepted unless told not to.
		static RalreLia.App Open(string url, bool acceptTerms = true)
		{
			var app = StartApp(url);
			SignIn(app.VisiblePage, "jdoe", "Sytador#2024");
			Assert.True(Pump(() => app.VisiblePage is RalreLia.MainMenuPage));
			var menu = app.VisiblePage.VisibleDescendants().OfType<ListView>().Single();
			Pump(() => { menu.NotifyRowTapped(menu.ItemCells.OfType<TextCell>().ToList().FindIndex(c => c.Text == "Deposit")); return true; });
			Assert.True(Pump(() => app.VisiblePage is DepositsTerms));
			if (acceptTerms)
			{
				Button(app.VisiblePage, "I Agree").SendClicked();
				Assert.True(Pump(() => app.VisiblePage is DepositsPage && History(app).Length > 0));
			}
			return app;
		}

		static string[] History(RalreLia.App app) => app.VisiblePage.FindByName<ListView>("HistoryList").ItemCells.OfType<TextCell>().Select(c => c.Text + " | " + c.Detail).ToArray();

		static string Photo(byte[] content)
		{
			string path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".png");
			File.WriteAllBytes(path, content);
			return path;
		}

		// Fills the capture form (a null image is not taken), goes to the verify page, ticks the endorsement and submits; returns the alert the submission raised.
		static AlertRequest Deposit(RalreLia.App app, byte[] front, byte[] back, string amount, int account = 0)
		{
			Button(app.VisiblePage, "Make a Deposit").SendClicked();
			Assert.True(Pump(() => app.VisiblePage is DepositsModalPage));
			var form = app.VisiblePage;
			foreach (var (image, text) in new[] { (front, "Capture Front of Check"), (back, "Capture Back of Check") })
			{
				if (image == null) continue;
				Plugin.Media.CrossMedia.ImagePath = Photo(image);
				Button(form, text).SendClicked();
				Assert.True(Pump(() => form.FindByName<Label>(text.Contains("Front") ? "FrontStatus" : "BackStatus").Text?.Length > 0));
			}
			form.FindByName<Entry>("AmountEntry").Text = amount;
			form.FindByName<ListView>("AccountList").NotifyRowTapped(account);
			Button(form, "Review Deposit").SendClicked();
			Assert.True(Pump(() => app.VisiblePage is DepositsVerifyModalPage));
			var verify = app.VisiblePage;
			verify.FindByName<ValueCheckBox>("ZOSWCheckbox").SendClicked();
			verify.FindByName<BlockingButton>("NextButton").SendClicked();
			Assert.True(Pump(() => Page.PendingAlerts.Any()));
			var limits = Page.PendingAlerts.Single();
			Assert.StartsWith("Limits: $2,500.00 per check, $5,000.00 per day", limits.Message);
			limits.Answer("Continue");
			Pump(() => Page.PendingAlerts.Any(a => a != limits) || verify.FindByName<Button>("AnotherButton").IsVisible);
			return Page.PendingAlerts.FirstOrDefault(a => a != limits);
		}

		[Fact]
		public void TermsComeBeforeTheFirstUseAndAreNotAskedAgain()
		{
			using var bank = StartBank(out string url);
			var app = Open(url, acceptTerms: false);
			Assert.Equal("Mobile Deposit Terms and Conditions", app.VisiblePage.FindByName<Label>("TermsTitle").Text);
			Button(app.VisiblePage, "I Agree").SendClicked();
			Assert.True(Pump(() => app.VisiblePage is DepositsPage));
			app.MainPage.SendBackButtonPressed();
			Assert.True(Pump(() => app.VisiblePage is RalreLia.MainMenuPage));
			var menu = app.VisiblePage.VisibleDescendants().OfType<ListView>().Single();
			menu.NotifyRowTapped(menu.ItemCells.OfType<TextCell>().ToList().FindIndex(c => c.Text == "Deposit"));
			Assert.True(Pump(() => app.VisiblePage is DepositsPage && History(app).Length > 0));
			Assert.Empty(app.ModalStack);
		}

		[Fact]
		public void TheProfileGivesTheLimitsAndTheAccountsDepositsMayGoTo()
		{
			using var bank = StartBank(out string url);
			var app = Open(url);
			Assert.StartsWith("Limits: $2,500.00 per check, $5,000.00 per day ($5,000.00 left today)", app.VisiblePage.FindByName<Label>("LimitsLabel").Text);
			Button(app.VisiblePage, "Make a Deposit").SendClicked();
			Assert.True(Pump(() => app.VisiblePage is DepositsModalPage));
			Assert.Equal(new[] { "Everyday Checking", "High Yield Savings" }, app.VisiblePage.FindByName<ListView>("AccountList").ItemCells.OfType<TextCell>().Select(c => c.Text));
		}

		[Fact]
		public void ADepositIsRecordedAsPendingOnItsAccountAndOpensWithItsImages()
		{
			using var bank = StartBank(out string url);
			var app = Open(url);
			Assert.Equal(new[] { "11/28/2026  $120.00  High Yield Savings | Rejected", "11/12/2026  $350.00  Everyday Checking | Approved" }, History(app));
			Assert.Null(Deposit(app, Front, Back, "425.10", account: 1));
			var verify = app.VisiblePage;
			Assert.Equal("Deposit Received", verify.FindByName<HeaderLabel>("HeaderTitle").Text);
			Assert.Equal("Status: Pending", verify.FindByName<Label>("TransactionStatus").Text);
			Button(verify, "Make Another Deposit").SendClicked();
			Assert.True(Pump(() => app.VisiblePage is DepositsPage && History(app).Length == 3));
			Assert.EndsWith("$425.10  High Yield Savings | Pending", History(app)[0]);

			var list = app.VisiblePage.FindByName<ListView>("HistoryList");
			list.NotifyRowTapped(0);
			Assert.True(Pump(() => app.VisiblePage is DepositsViewCheckDetailsPage));
			var details = app.VisiblePage;
			Assert.True(Pump(() => details.FindByName<Image>("ViewCheckImageView").Source is StreamImageSource));
			Assert.Contains(details.VisibleDescendants().OfType<Label>(), l => l.Text == "$425.10");
			details.FindByName<TappableFrame>("BackImageContainer").GestureRecognizers.OfType<TapGestureRecognizer>().Single().SendTapped(details.FindByName<TappableFrame>("BackImageContainer"));
			Assert.True(details.FindByName<Image>("BackViewCheckImageView").IsVisible);

			var rows = Call<Bank.Online.Accounts.TransactionSearchResponse>(cb => RalreLia.Services.API.GetAsync(new Bank.Online.Accounts.TransactionSearchCriteria(), "rest/accounts/1002/transactions/search/", cb));
			Assert.NotNull(rows);
			Assert.Contains(rows.Transactions, t => t.Amount == 425.10m && t.Status.Value == Bank.Online.Accounts.TransactionStatus.Pending);
		}

		[Fact]
		public void SharingADepositWhoseImagesAreUnavailableLeavesTheDetailsOpen()
		{
			using var bank = StartBank(out string url);
			var app = Open(url);
			app.VisiblePage.FindByName<ListView>("HistoryList").NotifyRowTapped(1);
			Assert.True(Pump(() => app.VisiblePage is DepositsViewCheckDetailsPage d && d.FindByName<Label>("UnavailableLabel").IsVisible));
			Button(app.VisiblePage, "Share").SendClicked();
			Pump(() => false, 200);
			Assert.IsType<DepositsViewCheckDetailsPage>(app.VisiblePage);
		}

		[Theory]
		[InlineData(true, false, "100", "Capture the front and back of the check.")]
		[InlineData(true, true, "", "Enter the amount of the check.")]
		[InlineData(true, true, "2600", "The amount is more than the $2,500.00 limit per check.")]
		public void ARefusedDepositSaysWhyAndIsNotRecorded(bool front, bool back, string amount, string message)
		{
			using var bank = StartBank(out string url);
			var app = Open(url);
			var refusal = Deposit(app, front ? Front : null, back ? Back : null, amount);
			Assert.Equal(message, refusal?.Message);
			refusal.Dismiss();
			Assert.True(app.VisiblePage is DepositsVerifyModalPage);
			Assert.False(app.VisiblePage.FindByName<Button>("AnotherButton").IsVisible);
			var history = Call<Bank.Online.Deposits.DepositSearchResponse>(cb => new DepositsClient(app.VisiblePage).GetAll(new RalreLia.Deposits.DepositSearchCriteria(), cb, null));
			Assert.NotNull(history);
			Assert.Equal(2, history.Deposits.Count);
		}
	}
}
