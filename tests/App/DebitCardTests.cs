using System.Linq;
using Bank.Online.DebitCards;
using RalreLia;
using RalreLia.DebitCards;
using RalreLia.DebitCards.Models;
using RalreLia.DebitCards.Services;
using RalreLia.DebitCards.ViewModels;
using RalreLia.DebitCards.Views;
using RalreLia.Views.DebitCards;
using Xamarin.Forms;
using Xunit;
using static Tests.App.AppHarness;
using DebitCardState = RalreLia.DebitCards.ViewModels.BaseDebitCardViewModel.DebitCardState;

namespace Tests.App
{
	[Collection(AppHarness.Collection)]
	public class DebitCardTests
	{
		// Signs in and opens Debit Cards from the menu.
		static RalreLia.App OpenCards(string url, string user = "jdoe", string password = "Sytador#2024")
		{
			var app = StartApp(url);
			SignIn(app.VisiblePage, user, password);
			Assert.True(Pump(() => app.VisiblePage is MainMenuPage));
			var menu = app.VisiblePage.VisibleDescendants().OfType<ListView>().Single();
			OnMain(() => menu.NotifyRowTapped(menu.ItemCells.OfType<TextCell>().ToList().FindIndex(c => c.Text == "Debit Cards")));
			Assert.True(Pump(() => app.VisiblePage is DebitCardEnrollNewUserPage || Rows(app).Count > 0));
			return app;
		}

		static void OnMain(System.Action tap) => Pump(() => { tap(); return true; });

		static System.Collections.Generic.List<string> Rows(RalreLia.App app) => app.VisiblePage is DebitCardMainManagePage page
			? page.FindByName<ListView>("list").ItemCells.OfType<TextCell>().Select(c => c.Text + " | " + c.Detail).ToList() : new System.Collections.Generic.List<string>();

		static string Text(RalreLia.App app, string id) => app.VisiblePage.VisibleDescendants().OfType<Label>().First(l => l.AutomationId == id).Text;

		static void Tap(RalreLia.App app, string textOrId) => OnMain(() => app.VisiblePage.VisibleDescendants().OfType<Button>().First(b => b.Text == textOrId || b.AutomationId == textOrId).SendClicked());

		// The offer's Get Started, then the terms accepted: the cards are listed.
		static void Enroll(RalreLia.App app)
		{
			Tap(app, "Get Started");
			Assert.True(Pump(() => app.VisiblePage is DebitCardManagementTermPage));
			Tap(app, "AcceptTerms");
			Assert.True(Pump(() => Rows(app).Count == 2));
		}

		static void OpenCard(RalreLia.App app, int row)
		{
			OnMain(() => app.VisiblePage.FindByName<ListView>("list").NotifyRowTapped(row));
			Assert.True(Pump(() => app.VisiblePage is DebitCardDetailsPage || app.VisiblePage is AccountDebitCardSecondFactorPage));
		}

		// Back to the list: the rows as the change left them.
		static System.Collections.Generic.List<string> BackToList(RalreLia.App app)
		{
			OnMain(() => app.MainPage.SendBackButtonPressed());
			Assert.True(Pump(() => app.VisiblePage is DebitCardMainManagePage));
			return Rows(app);
		}

		// Back to the list and pulled to refresh: the rows as the server now has them.
		static System.Collections.Generic.List<string> ReloadedRows(RalreLia.App app)
		{
			BackToList(app);
			var list = app.VisiblePage.FindByName<ListView>("list");
			var before = list.ItemsSource;
			OnMain(() => list.RefreshCommand.Execute(null));
			Assert.True(Pump(() => list.ItemsSource != before));
			return Rows(app);
		}

		[Fact]
		public void TheListShowsTheCustomersCardsFromTheServer()
		{
			using var bank = StartBank(out string url);
			var app = OpenCards(url);
			Assert.Equal(new[] { "Debit Card ending in 2222 | Everyday Checking - On", "Debit Card ending in 4444 | High Yield Savings - On" }, Rows(app));
		}

		[Fact]
		public void ANewUserAcceptsTheTermsAndIsEnrolled()
		{
			using var bank = StartBank(out string url);
			var app = OpenCards(url, "bkim", "Cards#2024");
			Assert.Empty(Rows(app));
			Enroll(app);
			Assert.Equal("Debit Card ending in 8888 | Basic Checking - Off", Rows(app)[1]);
		}

		[Fact]
		public void DecliningTheOfferGoesBackToTheMenuWithoutEnrolling()
		{
			using var bank = StartBank(out string url);
			var app = OpenCards(url, "bkim", "Cards#2024");
			Tap(app, "Not Now");
			Assert.True(Pump(() => app.VisiblePage is MainMenuPage));
			var menu = app.VisiblePage.VisibleDescendants().OfType<ListView>().Single();
			OnMain(() => menu.NotifyRowTapped(menu.ItemCells.OfType<TextCell>().ToList().FindIndex(c => c.Text == "Debit Cards")));
			Assert.True(Pump(() => app.VisiblePage is DebitCardEnrollNewUserPage));
		}

		[Fact]
		public void TheSecondFactorIsAskedBeforeACardOpens()
		{
			using var bank = StartBank(out string url);
			var app = OpenCards(url, "bkim", "Cards#2024");
			Enroll(app);
			OpenCard(app, 0);
			Assert.IsType<AccountDebitCardSecondFactorPage>(app.VisiblePage);
			Tap(app, "SecondFactorDone");
			Assert.True(Pump(() => app.VisiblePage is DebitCardDetailsPage));
			Assert.Equal("Debit Card ending in 6666", Text(app, "CardName"));
			OnMain(() => app.MainPage.SendBackButtonPressed());
			OpenCard(app, 1);
			Assert.IsType<DebitCardDetailsPage>(app.VisiblePage);
		}

		[Fact]
		public void ACardsDetailsOpen()
		{
			using var bank = StartBank(out string url);
			var app = OpenCards(url);
			OpenCard(app, 1);
			Assert.Equal("Debit Card ending in 4444", Text(app, "CardName"));
			Assert.Equal("On", Text(app, "CardStatus"));
			Assert.Equal("International: Blocked", Text(app, "International"));
			Assert.Equal("Per Transaction Limit: $200.00", Text(app, "Limit"));
		}

		[Fact]
		public void TurningACardOffAsksFirstThenChangesItOnTheServer()
		{
			using var bank = StartBank(out string url);
			var app = OpenCards(url);
			OpenCard(app, 0);
			Tap(app, "TurnCardOnOff");
			Assert.True(Pump(() => app.VisiblePage is TurnCardOnView));
			Tap(app, "Cancel");
			Assert.True(Pump(() => app.VisiblePage is DebitCardDetailsPage));
			Assert.Equal("On", Text(app, "CardStatus"));
			Tap(app, "TurnCardOnOff");
			Assert.True(Pump(() => app.VisiblePage is TurnCardOnView));
			Assert.Equal("Turn Card Off", ((TurnCardOnView)app.VisiblePage).DialogTitle);
			Tap(app, "TURN OFF");
			Assert.True(Pump(() => app.VisiblePage is DebitCardDetailsPage && Text(app, "CardStatus") == "Off"));
			Assert.Equal("Debit Card ending in 2222 | Everyday Checking - Off", BackToList(app)[0]);
			OpenCard(app, 0);
			Tap(app, "TurnCardOnOff");
			Assert.True(Pump(() => app.VisiblePage is TurnCardOnView));
			Tap(app, "TURN ON");
			Assert.True(Pump(() => app.VisiblePage is DebitCardDetailsPage && Text(app, "CardStatus") == "On"));
			Assert.Equal("Debit Card ending in 2222 | Everyday Checking - On", ReloadedRows(app)[0]);
		}

		[Fact]
		public void InternationalUseIsUnblockedAndBlockedAgain()
		{
			using var bank = StartBank(out string url);
			var app = OpenCards(url);
			OpenCard(app, 1);
			Tap(app, "InternationalButton");
			Assert.True(Pump(() => app.VisiblePage is DebitCardInternationalUnBlockView));
			Tap(app, "Unblock International Charges");
			Assert.True(Pump(() => app.VisiblePage is DebitCardDetailsPage && Text(app, "International") == "International: Allowed"));
			Tap(app, "InternationalButton");
			Assert.True(Pump(() => app.VisiblePage is DebitCardInternationalUnBlockView));
			Tap(app, "Block International Charges");
			Assert.True(Pump(() => app.VisiblePage is DebitCardDetailsPage && Text(app, "International") == "International: Blocked"));
			ReloadedRows(app);
			OpenCard(app, 1);
			Assert.Equal("International: Blocked", Text(app, "International"));
		}

		[Fact]
		public void ALimitInRangeIsSavedAndOneOutsideIsRefused()
		{
			using var bank = StartBank(out string url);
			var app = OpenCards(url);
			OpenCard(app, 0);
			Tap(app, "Set Limit");
			Assert.True(Pump(() => app.VisiblePage is DebitCardSetTransactionLimitPage));
			var dialog = app.VisiblePage;
			foreach (var amount in new[] { "4.99", "2430.56" })
			{
				OnMain(() => dialog.FindByName<Entry>("entry").Text = amount);
				Tap(app, "Confirm");
				Assert.Same(dialog, app.VisiblePage);
				Assert.Equal("Enter a limit from $5.00 to $2,430.55.", dialog.FindByName<Label>("ErrorLabel").Text);
			}
			OnMain(() => dialog.FindByName<Entry>("entry").Text = "150");
			Tap(app, "Confirm");
			Assert.True(Pump(() => app.VisiblePage is DebitCardDetailsPage));
			Tap(app, "Save");
			Assert.True(Pump(() => !RalreLia.Helpers.CoreMethods.IsLoading));
			ReloadedRows(app);
			OpenCard(app, 0);
			Assert.Equal("Per Transaction Limit: $150.00", Text(app, "Limit"));
			Tap(app, "Remove Limit");
			Tap(app, "Save");
			Assert.True(Pump(() => !RalreLia.Helpers.CoreMethods.IsLoading));
			ReloadedRows(app);
			OpenCard(app, 0);
			Assert.Equal("Per Transaction Limit: Not set", Text(app, "Limit"));
		}

		[Fact]
		public void TheServerRefusesALimitOutsideTheRange()
		{
			using var bank = StartBank(out string url);
			var app = OpenCards(url);
			bool refused = false, saved = false;
			OnMain(() => _ = new DebitCardClient().Update(new DebitCardManagementRequest { Card = 1, Limit = 4 }, (m, r) => saved = true, (m, r) => refused = true, null));
			Assert.True(Pump(() => refused || saved));
			Assert.False(saved);
			Assert.True(Pump(() => Page.PendingAlerts.Any(a => a.Message == "Enter a limit from $5.00 to $2,430.55.")));
		}

		[Fact]
		public void ACardIsOffWhenAllUseIsBlockedAndRestrictedWhenAChannelIs()
		{
			Assert.Equal(DebitCardState.Off, DebitCardService.GetCardState(new CardProtection { All = true, AtmStatus = VendorId.Blocked }));
			Assert.Equal(DebitCardState.Restricted, DebitCardService.GetCardState(new CardProtection { AtmStatus = VendorId.Blocked }));
			Assert.Equal(DebitCardState.On, DebitCardService.GetCardState(new CardProtection { Trip = new TripInfo { TripStatus = VendorId.Blocked } }));
		}

		[Theory]
		[InlineData("4.99", null)]
		[InlineData("100.01", null)]
		[InlineData("abc", null)]
		[InlineData("12,50", 12.5)]
		[InlineData("100", 100.0)]
		public void TheLimitDialogAcceptsFiveDollarsUpToTheAvailableBalance(string text, double? expected)
		{
			StartApp("http://127.0.0.1:1/");
			var model = new DebitCardSetTransactionLimitViewModel(null) { Balance = new BaseDebitCardViewModel.CardBalance { Available = 100m } };
			model.DollarLimit = text;
			model.SEntryField_TextChanged(null, null);
			Assert.Equal(expected == null ? null : (decimal?)expected, model.Limit);
		}
	}
}
