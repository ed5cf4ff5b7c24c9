using System;
using System.Collections.Generic;
using System.Linq;
using RalreLia;
using RalreLia.MyRewards.Views;
using Xamarin.Forms;
using Xunit;
using static Tests.App.AppHarness;

namespace Tests.App
{
	[Collection(AppHarness.Collection)]
	public class RewardsTests
	{
		static RalreLia.App OpenRewards(string url, string user, string password)
		{
			var app = StartApp(url);
			SignIn(app.VisiblePage, user, password);
			Assert.True(Pump(() => app.VisiblePage is MainMenuPage));
			var menu = app.VisiblePage.VisibleDescendants().OfType<ListView>().Single();
			Pump(() => { menu.NotifyRowTapped(menu.ItemCells.OfType<TextCell>().ToList().FindIndex(c => c.Text == "My Rewards")); return true; });
			Assert.True(Pump(() => app.VisiblePage is MyRewardsSummaryPage));
			return app;
		}

		static List<string> Labels(RalreLia.App app) => app.VisiblePage.VisibleDescendants().OfType<Label>().Select(l => l.DisplayText).Where(t => !string.IsNullOrEmpty(t)).ToList();

		[Fact]
		public void MyRewardsShowsTheSummaryTheServerComputesFromTheCheckingAccountsPurchases()
		{
			var seeded = BankServer.Bank.Load();
			var r = BankServer.RewardsEndpoints.Compute(seeded.Rewards, seeded.Find("jdoe").Accounts.First(a => a.Number == "4410021001"), DateTime.Now);
			using var bank = StartBank(out string url);
			var app = OpenRewards(url, "jdoe", "Sytador#2024");
			Assert.True(Pump(() => Labels(app).Contains($"Earned this year: ${r.CurrentYearEarned:N2}")));
			Assert.Equal("4410021001 Summary", app.VisiblePage.Title);
			Assert.Contains($"Paid this year: ${r.CurrentYearPaid:N2}", Labels(app));
			Assert.Contains($"Still to earn this year: ${r.CurrentYearRemainingEligibleRewards:N2}", Labels(app));
			Button(app.VisiblePage, "My Activity").SendClicked();
			Assert.True(Pump(() => Labels(app).Contains($"Last payout: ${r.LastPayoutAmount:N2}")));
			Assert.Contains($"Earned, not yet paid: ${r.CurrentYearEarned - r.CurrentYearPaid:N2}", Labels(app));
		}

		[Fact]
		public void AnAccountOutsideTheProgramShowsItEarnsNoRewards()
		{
			using var bank = StartBank(out string url);
			var app = OpenRewards(url, "jdoe", "Sytador#2024");
			Assert.True(Pump(() => Labels(app).Any(l => l.StartsWith("Earned this year: $"))));
			var accounts = app.VisiblePage.VisibleDescendants().OfType<ListView>().Single();
			accounts.NotifyRowTapped(1);
			Assert.True(Pump(() => app.VisiblePage.Title == "4410021002 Summary" && Labels(app).Contains("This account earns no rewards.")));
			Assert.DoesNotContain(Labels(app), l => l.StartsWith("Earned this year: $"));
			Assert.DoesNotContain(Page.PendingAlerts, a => a.Title == "Error");
		}

		[Fact]
		public void AClosedRewardsAccountShowsItIsClosed()
		{
			using var bank = StartBank(out string url);
			var app = OpenRewards(url, "bkim", "Cards#2024");
			Assert.True(Pump(() => Labels(app).Contains("This rewards account is closed.")));
			Assert.Empty(app.VisiblePage.VisibleDescendants().OfType<ListView>());
		}

		[Fact]
		public void RewardsCountPostedPurchasesOnlyUpToTheYearlyLimit()
		{
			var program = new BankServer.RewardsProgram { Rate = 0.01m, YearlyLimit = 10m, Types = { "Checking" } };
			var now = new DateTime(2026, 12, 10);
			var account = new BankServer.Account { Number = "1", Type = "Checking", Transactions =
			{
				new BankServer.Transaction { Date = new DateTime(2026, 11, 3), Description = "Store", Amount = -600m },
				new BankServer.Transaction { Date = new DateTime(2026, 11, 4), Description = "Transfer to Savings", Amount = -5000m },
				new BankServer.Transaction { Date = new DateTime(2026, 12, 2), Description = "Store", Amount = -700m },
				new BankServer.Transaction { Date = new DateTime(2026, 12, 9), Description = "Store", Amount = -900m, Pending = true },
			} };
			var r = BankServer.RewardsEndpoints.Compute(program, account, now);
			Assert.Equal((10m, 6m, 0m, 6m), (r.CurrentYearEarned, r.CurrentYearPaid, r.CurrentYearRemainingEligibleRewards, r.LastPayoutAmount));
			account.Type = "Savings";
			Assert.False(BankServer.RewardsEndpoints.Compute(program, account, now).IsActive);
		}
	}
}
