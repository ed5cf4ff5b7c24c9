using System;
using System.Linq;
using RalreLia.SendMoney.Views;
using Syncfusion.ListView.XForms;
using Xamarin.Forms;
using Xunit;
using static Tests.App.AppHarness;

namespace Tests.App
{
	[Collection(AppHarness.Collection)]
	public class SendMoneyTests
	{
		// Signs in as jdoe and taps Send Money in the main menu: the terms page.
		static RalreLia.App OpenSendMoney(string url)
		{
			var app = StartApp(url);
			SignIn(app.VisiblePage, "jdoe", "Sytador#2024");
			Assert.True(Pump(() => app.VisiblePage is RalreLia.MainMenuPage));
			var menu = app.VisiblePage.VisibleDescendants().OfType<ListView>().Single();
			menu.NotifyRowTapped(menu.ItemCells.OfType<TextCell>().ToList().FindIndex(c => c.Text == "Send Money"));
			Assert.True(Pump(() => app.VisiblePage is SendMoneyAcceptTermsPopupPage));
			return app;
		}

		// Accepts the terms the app's way: the overview follows.
		static RalreLia.App OpenOverview(string url)
		{
			var app = OpenSendMoney(url);
			Button(app.VisiblePage, "Accept").SendClicked();
			Assert.True(Pump(() => app.VisiblePage is SendMoneyOverviewPage && Rows(app.VisiblePage, "ContactList").Any()));
			return app;
		}

		static string[] Rows(Page page, string list)
			=> page.FindByName<SfListView>(list).ItemViews.Select(v => string.Join(" ", v.VisibleDescendants().OfType<Label>().Select(l => l.Text).Where(t => !string.IsNullOrEmpty(t)))).ToArray();

		static void Answer(string choice)
		{
			Func<AlertRequest, bool> offers = a => !a.IsAnswered && (a.Buttons.Contains(choice) || a.Accept == choice || a.Cancel == choice);
			Assert.True(Pump(() => Page.PendingAlerts.Any(offers)));
			Page.PendingAlerts.Last(offers).Answer(choice);
		}

		static string[] Labels(Page page) => page.VisibleDescendants().OfType<Label>().Select(l => l.Text).Where(t => !string.IsNullOrEmpty(t)).ToArray();

		// From the overview: Send to the contact, the account, amount, date and note, then Review.
		static void FillPayment(RalreLia.App app, string contact, string amount, DateTime sendOn, string note = null)
		{
			Button(app.VisiblePage, "Send to " + contact).SendClicked();
			Assert.True(Pump(() => app.VisiblePage is SendMoneySchedulePaymentPage && Labels(app.VisiblePage).Contains(contact)));
			Button(app.VisiblePage, "Select account").SendClicked();
			Answer("Everyday Checking x1001");
			Assert.True(Pump(() => Labels(app.VisiblePage).Contains("Everyday Checking x1001")));
			app.VisiblePage.FindByName<Entry>("Amount").Text = amount;
			app.VisiblePage.FindByName<Entry>("SendOn").Text = sendOn.ToString("MM/dd/yyyy", System.Globalization.CultureInfo.InvariantCulture);
			app.VisiblePage.FindByName<Entry>("Note").Text = note;
			Button(app.VisiblePage, "Review").SendClicked();
		}

		// Review, Send, and the code the bank e-mailed as the challenge's answer: the done page.
		static void SendReviewed(RalreLia.App app)
		{
			Assert.True(Pump(() => app.VisiblePage is SendMoneyReviewPage && Labels(app.VisiblePage).Any(l => l.StartsWith("To: ") && l.Length > 4)));
			Button(app.VisiblePage, "Send").SendClicked();
			Assert.True(Pump(() => app.VisiblePage is SendMoneySecurityChallengePage && Labels(app.VisiblePage).Contains("Enter the code we sent to jdoe@mail.example")));
			Assert.True(BankServer.Outbox.Sent.TryRemove("jdoe@mail.example", out string mail));   // the e-mailed code (other tests read this outbox)
			app.VisiblePage.FindByName<Entry>("Answer").Text = mail.Split(' ').Last();
			Button(app.VisiblePage, "Verify").SendClicked();
			Assert.True(Pump(() => app.VisiblePage is SendMoneyPaymentDonePage));
		}

		[Fact]
		public void APaymentSentTodayIsReviewedWithItsAccountAndNoteAndDebitedAfterTheChallenge()
		{
			using var bank = StartBank(out string url);
			var app = OpenOverview(url);
			FillPayment(app, "Maria Garcia", "25.50", DateTime.Today, "Lunch");
			Assert.True(Pump(() => app.VisiblePage is SendMoneyReviewPage && Labels(app.VisiblePage).Contains("Lunch")));
			Assert.Contains("From: Everyday Checking x1001", Labels(app.VisiblePage));
			SendReviewed(app);
			Assert.True(Pump(() => Labels(app.VisiblePage).Contains("To: Maria Garcia") && Labels(app.VisiblePage).Contains("Amount: $25.50")));
			Button(app.VisiblePage, "Done").SendClicked();
			Assert.True(Pump(() => app.VisiblePage is RalreLia.MainMenuPage));
			var menu = app.VisiblePage.VisibleDescendants().OfType<ListView>().Single();
			menu.NotifyRowTapped(menu.ItemCells.OfType<TextCell>().ToList().FindIndex(c => c.Text == "Account Overview"));
			Assert.True(Pump(() => app.VisiblePage is RalreLia.Pages.AccountOverviewPage && app.VisiblePage.VisibleDescendants().OfType<ListView>().Any(l => l.ItemCells.Any())));
			Assert.Contains(app.VisiblePage.VisibleDescendants().OfType<ListView>().SelectMany(l => l.ItemCells), c => c.AutomationId == "Everyday Checking  $2,455.05");
			var payments = new RalreLia.SendMoney.SendMoneyClient().GetPayments(new global::Core.Consumer.P2P.Payments.P2PPaymentSearchCriteria { Offset = 0, Max = 5 });
			Assert.True(Pump(() => payments.IsCompleted));
			Assert.Equal("Lunch", ((global::Core.Consumer.P2P.Payments.P2PPaymentsFound)payments.Result).Payments[0].RecipientNote);
		}

		[Theory]
		[InlineData("", "Amount To Send ($0.01 minimum) field is required.")]
		[InlineData("2600", "You have entered an amount above your Weekly Maximum Limit of $2,500.00")]
		public void AnEmptyAmountOrOneOverTheWeeklyLimitIsRefused(string amount, string error)
		{
			using var bank = StartBank(out string url);
			var app = OpenOverview(url);
			FillPayment(app, "Tom Baker", amount, DateTime.Today);
			Assert.True(Pump(() => Labels(app.VisiblePage).Contains(error)));
			Assert.IsType<SendMoneySchedulePaymentPage>(app.VisiblePage);
		}

		[Fact]
		public void AScheduledPaymentIsListedInTheHistoryAndCanBeCancelled()
		{
			using var bank = StartBank(out string url);
			var app = OpenOverview(url);
			var sendOn = DateTime.Today.AddDays(7);
			FillPayment(app, "Tom Baker", "60", sendOn);
			SendReviewed(app);
			Button(app.VisiblePage, "Done").SendClicked();
			Assert.True(Pump(() => app.VisiblePage is RalreLia.MainMenuPage));
			var menu = app.VisiblePage.VisibleDescendants().OfType<ListView>().Single();
			menu.NotifyRowTapped(menu.ItemCells.OfType<TextCell>().ToList().FindIndex(c => c.Text == "Send Money"));
			Assert.True(Pump(() => app.VisiblePage is SendMoneyAcceptTermsPopupPage));
			Button(app.VisiblePage, "Accept").SendClicked();
			Assert.True(Pump(() => app.VisiblePage is SendMoneyOverviewPage && Rows(app.VisiblePage, "PaymentList").Length == 2));
			Button(app.VisiblePage, "Payment history").SendClicked();
			Assert.True(Pump(() => app.VisiblePage is SendMoneyPaymentHistoryPage && Rows(app.VisiblePage, "HistoryList").Length == 2));
			Assert.Equal(DateTime.Today.ToString("MM/dd/yy", System.Globalization.CultureInfo.InvariantCulture) + " Sent $60.00 Pending P2", Rows(app.VisiblePage, "HistoryList")[0]);
			app.VisiblePage.FindByName<SfListView>("HistoryList").NotifyItemTapped(0);
			Assert.True(Pump(() => app.VisiblePage is SendMoneyViewPaymentDetailsPage && Labels(app.VisiblePage).Contains("Status: Scheduled")));
			Assert.Contains("To: Tom Baker", Labels(app.VisiblePage));
			foreach (var alert in Page.PendingAlerts.Where(a => !a.IsAnswered)) alert.Dismiss();
			Button(app.VisiblePage, "Cancel payment").SendClicked();
			Answer("Yes, Cancel Payment");
			Assert.True(Pump(() => !(app.VisiblePage is SendMoneyViewPaymentDetailsPage)));
			var payments = new RalreLia.SendMoney.SendMoneyClient().GetPayments(new global::Core.Consumer.P2P.Payments.P2PPaymentSearchCriteria { Offset = 0, Max = 5 });
			Assert.True(Pump(() => payments.IsCompleted));
			var latest = ((global::Core.Consumer.P2P.Payments.P2PPaymentsFound)payments.Result).Payments[0];
			Assert.Equal(global::Core.Consumer.P2P.Payments.PaymentProcessingStatus.Cancelled, latest.Status);
			Assert.Equal(60m, latest.Amount);
		}

		// Fills the contact page's entries (the ones given) and saves.
		static void SaveContact(Page page, string first = null, string last = null, string email = null, string phone = null)
		{
			foreach (var (name, text) in new[] { ("FirstName", first), ("LastName", last), ("Email", email), ("Phone", phone) })
				if (text != null) page.FindByName<Entry>(name).Text = text;
			Button(page, "Save").SendClicked();
		}

		[Fact]
		public void AContactIsViewedFromTheOverviewEditedAndAnotherAdded()
		{
			using var bank = StartBank(out string url);
			var app = OpenOverview(url);
			app.VisiblePage.FindByName<SfListView>("ContactList").NotifyItemTapped(1);
			Assert.True(Pump(() => app.VisiblePage is SendMoneyContactProfilePage && Labels(app.VisiblePage).Contains("Tom Baker")));
			Assert.Equal(new[] { "Tom Baker", " PHONE :", "2175550163" }, Labels(app.VisiblePage));
			Button(app.VisiblePage, "Edit").SendClicked();
			SaveContact(app.VisiblePage, email: "tom.baker@mail.example");
			Assert.True(Pump(() => Labels(app.VisiblePage).Contains("Contact saved.")));
			Assert.Equal(new[] { "Tom Baker", " PHONE :", "2175550163", "tom.baker@mail.example", "Contact saved." }, Labels(app.VisiblePage));
			app.MainPage.SendBackButtonPressed();
			Assert.True(Pump(() => app.VisiblePage is SendMoneyOverviewPage));
			Button(app.VisiblePage, "Add contact").SendClicked();
			Assert.True(Pump(() => app.VisiblePage is SendMoneyContactProfilePage));
			SaveContact(app.VisiblePage, "Ann", "Lee", phone: "(217) 555-0199");
			Assert.True(Pump(() => Labels(app.VisiblePage).Contains("Contact added.")));
			Assert.Equal(new[] { "Ann Lee", " PHONE :", "2175550199", "Contact added." }, Labels(app.VisiblePage));
			var contacts = new RalreLia.SendMoney.SendMoneyClient().GetNewP2PContactsAsync();
			Assert.True(Pump(() => contacts.IsCompleted));
			Assert.Equal(new[] { "Maria Garcia maria.garcia@mail.example", "Tom Baker tom.baker@mail.example 2175550163", "Ann Lee 2175550199" },
				contacts.Result.Contacts.Select(c => string.Join(" ", new[] { c.GivenName, c.Surname, c.EmailAddress, c.Phone?.Number }.Where(x => x != null))));
		}

		[Theory]
		[InlineData("ann.lee@mail", null, "The e-mail address is not valid.")]
		[InlineData(null, "555-0199", "The mobile number must have 10 digits.")]
		public void AMalformedContactIsRefused(string email, string phone, string error)
		{
			using var bank = StartBank(out string url);
			var app = OpenOverview(url);
			Button(app.VisiblePage, "Add contact").SendClicked();
			Assert.True(Pump(() => app.VisiblePage is SendMoneyContactProfilePage));
			SaveContact(app.VisiblePage, "Ann", "Lee", email, phone);
			Assert.True(Pump(() => Labels(app.VisiblePage).Contains(error)));
			Assert.Contains(app.VisiblePage.VisibleDescendants().OfType<Button>(), b => b.Text == "Save");
			Answer("OK");
		}

		[Fact]
		public void TheOverviewShowsContactsAndRecentPaymentsOnceTheTermsAreAccepted()
		{
			using var bank = StartBank(out string url);
			var app = OpenOverview(url);
			Assert.Equal(new[] { "Maria Garcia maria.garcia@mail.example", "Tom Baker 2175550163" }, Rows(app.VisiblePage, "ContactList"));
			Assert.Equal(new[] { "NOV 20 Maria Garcia $40.00 Complete" }, Rows(app.VisiblePage, "PaymentList"));
		}
	}
}
