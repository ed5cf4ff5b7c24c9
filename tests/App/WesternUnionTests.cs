using System;
using System.Linq;
using Bank.Online.WesternUnion;
using RalreLia.Views.WesternUnion;
using Rg.Plugins.Popup.Services;
using Xamarin.Forms;
using Xunit;
using static Tests.App.AppHarness;

namespace Tests.App
{
	[Collection(AppHarness.Collection)]
	public class WesternUnionTests
	{
		// Signs in (jdoe unless named) and opens Western Union from the main menu, its profile loaded.
		static (RalreLia.App App, WesternUnionPage Page) Open(string url, string user = "jdoe", string password = "Sytador#2024")
		{
			var app = StartApp(url);
			SignIn(app.VisiblePage, user, password);
			Assert.True(Pump(() => app.VisiblePage is RalreLia.MainMenuPage));
			var menu = app.VisiblePage.VisibleDescendants().OfType<ListView>().Single();
			menu.NotifyRowTapped(menu.ItemCells.OfType<TextCell>().ToList().FindIndex(c => c.Text == "Western Union"));
			Assert.True(Pump(() => app.VisiblePage is WesternUnionPage p && Label(p, "WUProfileName").Text != null));
			return (app, (WesternUnionPage)app.VisiblePage);
		}

		static Label Label(Page page, string id) => page.VisibleDescendants().OfType<Label>().First(l => l.AutomationId == id);
		static void Type(Page page, string id, string text) => page.VisibleDescendants().OfType<Entry>().First(e => e.AutomationId == id).Text = text;
		static string[] Rows(Page page, int list) => page.VisibleDescendants().OfType<ListView>().ElementAt(list).ItemCells.OfType<TextCell>().Select(c => c.Text).ToArray();
		static void TapRow(Page page, int list, string text)
		{
			var view = page.VisibleDescendants().OfType<ListView>().ElementAt(list);
			view.NotifyRowTapped(view.ItemCells.OfType<TextCell>().ToList().FindIndex(c => c.Text == text));
		}
		static string Alert() => Page.PendingAlerts.Select(a => a.Message).FirstOrDefault();
		static void DismissAlerts() { foreach (var a in Page.PendingAlerts.ToList()) a.Dismiss(); }
		// Takes the e-mailed send code out of the outbox (other tests wait for mail to this address).
		static string Code() => BankServer.Outbox.Sent.TryRemove("jdoe@mail.example", out var mail) ? mail.Split(' ').Last() : null;
		static decimal Balance(RalreLia.App app, int id) => WesternUnionService.Shared.ConsumerProfile.Accounts.First(a => a.Id == id).Available;

		[Fact]
		public void TheEntryShowsTheProfileAndHistory()
		{
			using var bank = StartBank(out string url);
			var (app, page) = Open(url);
			Assert.Equal("John Doe", Label(page, "WUProfileName").Text);
			Assert.Equal("No My WU card", Label(page, "WUCard").Text);
			Assert.True(Pump(() => Rows(page, 0).Length > 0));
			Assert.Equal(new[] { "Sent 200.00 USD to Lucia Garcia" }, Rows(page, 0));
		}

		[Fact]
		public void TheEmptyHistoryRowOpensNothing()
		{
			using var bank = StartBank(out string url);
			var (app, page) = Open(url, "bkim", "Cards#2024");
			Assert.True(Pump(() => Rows(page, 0).Length > 0));
			Assert.Equal(new[] { "No transfers yet" }, Rows(page, 0));
			TapRow(page, 0, "No transfers yet");
			Assert.Null(Alert());
		}

		[Fact]
		public void FraudNoticeComesBeforeTheFirstSend()
		{
			using var bank = StartBank(out string url);
			var (app, page) = Open(url);
			Button(page, "Send Money").SendClicked();
			Assert.True(Pump(() => PopupNavigation.Instance.PopupStack.Count > 0), Alert());
			var popup = PopupNavigation.Instance.PopupStack.Last();
			Assert.Contains("send money only to people you know", popup.VisibleDescendants().OfType<Label>().Select(l => l.Text).First(t => t?.Contains("fraud") == true));
			Button(popup, "I Understand").SendClicked();
			Assert.True(Pump(() => app.VisiblePage is WUSendMoneyPage));
			Assert.Empty(PopupNavigation.Instance.PopupStack);
		}
			// Fills the send form for an earlier receiver, reviews it, and returns the page.
		static WUSendMoneyPage Review(RalreLia.App app, WesternUnionPage page, string amount, string service = "MONEY IN MINUTES")
		{
			WesternUnionService.Shared.FraudNoticeAccepted = true;
			Button(page, "Send Money").SendClicked();
			Assert.True(Pump(() => app.VisiblePage is WUSendMoneyPage));
			var send = (WUSendMoneyPage)app.VisiblePage;
			TapRow(send, 0, "Lucia Garcia");
			Type(send, "ReceiverState", "Jalisco");
			Type(send, "ReceiverCity", "Guadalajara");
			Type(send, "ServiceType", service);
			Type(send, "Amount", amount);
			TapRow(send, 1, "Everyday Checking");
			Button(send, "Review").SendClicked();
			Assert.True(Pump(() => !string.IsNullOrEmpty(Label(send, "WUReview").Text) || Alert() != null));
			return send;
		}

		[Fact]
		public void SendShowsTheServersFeeAndRateThenDebitsAndListsTheMtcn()
		{
			using var bank = StartBank(out string url);
			var (app, page) = Open(url);
			var send = Review(app, page, "100");
			Assert.Contains("Fee 6.00 USD", Label(send, "WUReview").Text);
			Assert.Contains("Exchange rate 17.05", Label(send, "WUReview").Text);
			Assert.Contains("Receiver gets 1,705.00 MXN", Label(send, "WUReview").Text);
			Type(send, "SendCode", Code());
			Button(send, "Send").SendClicked();
			Assert.True(Pump(() => Alert() != null));
			string mtcn = Alert().Replace("MTCN ", "");
			Assert.Matches("^[0-9]{10}$", mtcn);
			DismissAlerts();
			app.MainPage.Navigation.PopAsync();
			Assert.True(Pump(() => Rows(page, 0).Length == 2));
			Assert.Equal("Sent 100.00 USD to Lucia Garcia", Rows(page, 0)[0]);
			Assert.Equal(2430.55m - 106m, Balance(app, 1001));
		}
			[Fact]
		public void AWrongCodeIsRefusedAndNothingIsDebited()
		{
			using var bank = StartBank(out string url);
			var (app, page) = Open(url);
			var send = Review(app, page, "50", "NEXT DAY");
			Assert.Contains("Fee 3.24 USD", Label(send, "WUReview").Text);
			Assert.NotEqual("000000", Code());
			Type(send, "SendCode", "000000");
			Button(send, "Send").SendClicked();
			Assert.True(Pump(() => Alert() != null));
			Assert.Equal("The code you entered is incorrect.", Alert());
			DismissAlerts();
			Service().GetConsumer(send, r => WesternUnionService.Shared.ConsumerProfile = r);
			Assert.True(Pump(() => Balance(app, 1001) == 2430.55m && WesternUnionService.Shared.ConsumerProfile.Transfers.Count == 1));
		}

		static WesternUnionService Service() => WesternUnionService.Shared;

		[Theory]
		[InlineData("", "Enter an amount between $0.01 and $2999.99.")]
		[InlineData("2500", "The amount and fee exceed the available balance.")]
		public void TheServerRefusesAnAmountItCannotSend(string amount, string message)
		{
			using var bank = StartBank(out string url);
			var (app, page) = Open(url);
			var send = Review(app, page, amount);
			Assert.Equal(message, Alert());
			Assert.True(string.IsNullOrEmpty(Label(send, "WUReview").Text));
		}

		// Receive: the sender's name and country must match the MTCN; the money lands in the chosen account, once.
		[Fact]
		public void ReceiveFindsTheTransferAndCreditsTheChosenAccount()
		{
			using var bank = StartBank(out string url);
			var (app, page) = Open(url);
			Button(page, "Receive Money").SendClicked();
			Assert.True(Pump(() => app.VisiblePage is WUReceiveMoneyPage));
			var receive = app.VisiblePage;
			Type(receive, "MTCN", "4821057733");
			Type(receive, "SenderFirstName", "Maria");
			Type(receive, "SenderLastName", "Perez");
			Type(receive, "SenderCountry", "MX");
			Button(receive, "Find Transfer").SendClicked();
			Assert.True(Pump(() => Alert() != null));
			Assert.Equal("No transfer matches this MTCN, sender and country.", Alert());
			DismissAlerts();
			Type(receive, "SenderLastName", "Lopez");
			Button(receive, "Find Transfer").SendClicked();
			Assert.True(Pump(() => Label(receive, "WUFound").Text?.StartsWith("150.00 USD from Maria Lopez") == true));
			TapRow(receive, 0, "High Yield Savings");
			Button(receive, "Confirm").SendClicked();
			Assert.True(Pump(() => Alert() != null));
			Assert.Equal("Received 150.00 USD into High Yield Savings.", Alert());
			DismissAlerts();
			Button(receive, "Find Transfer").SendClicked();
			Assert.True(Pump(() => Alert() != null));
			Assert.Equal("No transfer matches this MTCN, sender and country.", Alert());
			DismissAlerts();
			app.MainPage.Navigation.PopAsync();
			Assert.True(Pump(() => Rows(page, 0).FirstOrDefault() == "Received 150.00 USD from Maria Lopez"));
			Assert.Equal(10250m + 150m, Balance(app, 1002));
		}

		[Fact]
		public void TheMembershipCardIsAddedVerifiedAndRemoved()
		{
			using var bank = StartBank(out string url);
			var (app, page) = Open(url);
			Button(page, "My WU Card").SendClicked();
			Assert.True(Pump(() => app.VisiblePage is WUMembershipPage));
			var card = app.VisiblePage;
			Type(card, "CardNumber", "111111111");
			Button(card, "Add Card").SendClicked();
			Assert.True(Pump(() => Alert() != null));
			Assert.Equal("Western Union does not know this card.", Alert());
			DismissAlerts();
			Type(card, "CardNumber", "123456789");
			Button(card, "Add Card").SendClicked();
			Assert.True(Pump(() => Label(card, "WUCardStatus").Text == "Card 123456789 added (not verified)"));
			Type(card, "CardFirstName", "Jane");
			Type(card, "CardLastName", "Doe");
			Button(card, "Verify Card").SendClicked();
			Assert.True(Pump(() => Alert() != null));
			Assert.Equal("The card holder's name does not match this card.", Alert());
			DismissAlerts();
			Type(card, "CardFirstName", "John");
			Button(card, "Verify Card").SendClicked();
			Assert.True(Pump(() => Label(card, "WUCardStatus").Text == "Card 123456789 verified"));
			app.MainPage.Navigation.PopAsync();
			Assert.True(Pump(() => Label(page, "WUCard").Text == "My WU card 123456789 (verified)"));
			Button(page, "My WU Card").SendClicked();
			Assert.True(Pump(() => app.VisiblePage is WUMembershipPage p && p != card));
			Button(app.VisiblePage, "Remove Card").SendClicked();
			Assert.True(Pump(() => Label(app.VisiblePage, "WUCardStatus").Text == "No card on file"));
		}
	}
}
