using System;
using System.Linq;
using BankServer;
using RalreLia;
using RalreLia.CreditScore.Views;
using Rg.Plugins.Popup.Services;
using Xamarin.Forms;
using Xunit;
using static Tests.App.AppHarness;

namespace Tests.App
{
	[Collection(AppHarness.Collection)]
	public class CreditScoreTests
	{
		static Page Top(RalreLia.App app) => (Page)PopupNavigation.Instance.PopupStack.LastOrDefault() ?? app.VisiblePage;

		static RalreLia.App SignedIn(string url)
		{
			PopupNavigation.Instance = new PopupNavigationImpl();
			var app = StartApp(url);
			SignIn(app.VisiblePage, "jdoe", "Sytador#2024");
			Assert.True(Pump(() => app.VisiblePage is MainMenuPage));
			return app;
		}

		static void OpenCreditScore(RalreLia.App app)
		{
			Pump(() => app.VisiblePage is MainMenuPage);
			var menu = app.VisiblePage.VisibleDescendants().OfType<ListView>().Single();
			Pump(() => { menu.NotifyRowTapped(menu.ItemCells.OfType<TextCell>().ToList().FindIndex(c => c.Text == "Credit Score")); return true; });
		}

		static void Tap(RalreLia.App app, string text) => Pump(() => { Button(Top(app), text).SendClicked(); return true; });

		static void EnterSsn(RalreLia.App app, string ssn)
		{
			Assert.True(Pump(() => Top(app) is EnterSSNPage));
			Top(app).FindByName<Entry>("SSN").Text = ssn;
			Tap(app, "Next");
		}

		// Terms, SSN, second factor: the tracker then shows the bureau's score.
		static void Enrol(RalreLia.App app, string malformedSsn = null)
		{
			OpenCreditScore(app);
			Assert.True(Pump(() => app.VisiblePage is CreditScoreTermsPage));
			Tap(app, "Accept");
			if (malformedSsn != null)
			{
				EnterSsn(app, malformedSsn);
				Assert.True(Pump(() => Top(app) is InvalidSSNEntryPage));
				Tap(app, "Try Again");
			}
			EnterSsn(app, "123-45-6789");
			Assert.True(Pump(() => app.VisiblePage is CreditScoreSecondFactorPage));
			Outbox.Sent.Clear();
			Tap(app, "Send Code");
			Assert.True(Pump(() => app.VisiblePage is CreditScoreSecondFactorWaitingPage && Outbox.Sent.ContainsKey("jdoe@mail.example")));
			Outbox.Sent.TryRemove("jdoe@mail.example", out string code);
			app.VisiblePage.FindByName<Entry>("AccessCode").Text = code;
			Tap(app, "Submit");
			Assert.True(Pump(() => app.VisiblePage is MainScoreTrackerPage p && p.FindByName<Label>("ScoreLabel").Text != null));
		}

		[Fact]
		public void EnrolmentWithAMalformedSsnOpensTheInvalidSsnPageThenTheScoreTrackerShowsTheScoreGaugeAndFactors()
		{
			using var bank = StartBank(out string url);
			var app = SignedIn(url);
			Enrol(app, "12-345");
			var expected = CreditBureau.Score(BankServer.Bank.Load().Find("jdoe"), DateTime.Today);
			var page = app.VisiblePage;
			Assert.Equal(expected.Score.ToString(), page.FindByName<Label>("ScoreLabel").Text);
			string gauge = expected.Score <= 580 ? "Range1" : expected.Score < 670 ? "Range2" : "Range3";
			Assert.Contains(gauge, (string)typeof(StreamImageSource).GetProperty("ResourceName", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(page.FindByName<Image>("ScoreGauge").Source));
			var shown = page.VisibleDescendants().OfType<Label>().Select(l => l.Text).ToList();
			Assert.All(expected.PositiveFactors.Take(4).Concat(expected.NegativeFactors.Take(4)), f => Assert.Contains(f.ShortDescription, shown));

			Tap(app, "Positive Factors");
			Assert.True(Pump(() => app.VisiblePage is ScoreFactorsPage));
			var details = app.VisiblePage.VisibleDescendants().OfType<Label>().Select(l => l.Text).ToList();
			Assert.Contains(details, d => d != null && d.StartsWith(expected.PositiveFactors[0].ShortDescription + ": " + expected.PositiveFactors[0].DetailedDescription));
		}

		[Fact]
		public void AWrongSsnThreeTimesLocksTheFeature()
		{
			using var bank = StartBank(out string url);
			var app = SignedIn(url);
			OpenCreditScore(app);
			Assert.True(Pump(() => app.VisiblePage is CreditScoreTermsPage));
			Tap(app, "Accept");
			for (int i = 0; i < CreditBureau.MaxSsnFailures - 1; i++)
			{
				EnterSsn(app, "111-22-3333");
				Assert.True(Pump(() => Top(app) is InvalidSSNEntryPage));
				Tap(app, "Try Again");
			}
			EnterSsn(app, "111-22-3333");
			Assert.True(Pump(() => Top(app) is FeatureLockedPage));
		}

		[Theory]
		[InlineData("error", typeof(ScoreTrackerExperianErrorPage))]
		[InlineData("4", typeof(ScoreTrackerErrorCodeFourPage))]
		[InlineData("exception", typeof(ScoreTrackerExceptionPage))]
		public void TheBureausErrorsOpenTheirViews(string fault, Type view)
		{
			using var bank = StartBank(out string url);
			var app = SignedIn(url);
			Enrol(app);
			try
			{
				CreditBureau.Fault = fault;
				Pump(() => { app.MainPage.SendBackButtonPressed(); return app.VisiblePage is MainMenuPage; });
				OpenCreditScore(app);
				Assert.True(Pump(() => view.IsInstanceOfType(app.VisiblePage)));
				if (fault == "exception") Assert.Contains(app.VisiblePage.VisibleDescendants().OfType<Label>(), l => l.Text == "ERROR CODE: 500");
			}
			finally { CreditBureau.Fault = null; }
		}

		[Fact]
		public void WhileTheBureauUpdatesTheTrackerShowsUpdating()
		{
			using var bank = StartBank(out string url);
			var app = SignedIn(url);
			Enrol(app);
			try
			{
				CreditBureau.Fault = "updating";
				Pump(() => { app.MainPage.SendBackButtonPressed(); return app.VisiblePage is MainMenuPage; });
				OpenCreditScore(app);
				Assert.True(Pump(() => app.VisiblePage is MainScoreTrackerPage p && p.VisibleDescendants().OfType<Label>().Any(l => l.Text == RalreLia.CreditScoreResources.UpdatingTitleText)));
				Assert.Null(app.VisiblePage.FindByName<Label>("ScoreLabel").Text);
			}
			finally { CreditBureau.Fault = null; }
		}

		[Fact]
		public void UnenrolEndsTheEnrolment()
		{
			using var bank = StartBank(out string url);
			var app = SignedIn(url);
			Enrol(app);
			Tap(app, "Unenroll");
			Assert.True(Pump(() => Top(app) is RalreLia.Controls.SytadorDialog));
			Tap(app, "Yes");
			Assert.True(Pump(() => Top(app) is UnEnrollPage));
			Tap(app, "Unenroll");
			Assert.True(Pump(() => app.VisiblePage is ScoreTrackerExperianErrorPage p && p.FindByName<Label>("StatusLabel").Text == "You are not enrolled in Score Tracker."));
			Pump(() => { app.VisiblePage.Navigation.PopModalAsync(); return true; });
			Pump(() => { app.MainPage.SendBackButtonPressed(); return app.VisiblePage is MainMenuPage; });
			OpenCreditScore(app);
			Assert.True(Pump(() => Top(app) is EnterSSNPage));
		}

		[Fact]
		public void TheBureauScoresFromTheAccounts()
		{
			var customer = BankServer.Bank.Load().Find("jdoe");
			var good = CreditBureau.Score(customer, new DateTime(2026, 12, 1));
			customer.Accounts.Single(a => a.Type == "LineOfCredit").Balance = -4800;
			customer.Accounts.Single(a => a.Type == "Loan").DueDate = new DateTime(2026, 11, 1);
			var bad = CreditBureau.Score(customer, new DateTime(2026, 12, 1));
			Assert.InRange(bad.Score, 300, good.Score - 1);
			Assert.Contains(bad.NegativeFactors, f => f.ShortDescription == "High credit utilization");
			Assert.Contains(bad.NegativeFactors, f => f.ShortDescription == "Late payments");
			Assert.Contains(good.PositiveFactors, f => f.ShortDescription == "Low credit utilization");
		}

		[Fact]
		public void EnrolmentNeedsTheTermsAndTheCodeSent()
		{
			var customer = BankServer.Bank.Load().Find("jdoe");
			Assert.False(CreditScoreEndpoints.Enroll(customer, "123-45-6789").Success);
			customer.Credit.TermsAccepted = true;
			var enrolled = CreditScoreEndpoints.Enroll(customer, "123456789");
			Assert.True(enrolled.Success);
			Assert.Equal("The enrolment has expired. Start again.", CreditScoreEndpoints.Verify(customer, enrolled.Nonce, "000000").Message);
			Assert.Equal("NotEnrolled", CreditScoreEndpoints.Score(customer).Code);
		}
	}
}
