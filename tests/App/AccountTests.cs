using System;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text;
using Bank.Online.Accounts;
using BankServer;
using Enterprise.Serialization;
using RalreLia;
using RalreLia.Pages;
using RalreLia.Transactions;
using Xamarin.Forms;
using Xunit;
using static Tests.App.AppHarness;

namespace Tests.App
{
	[Collection(AppHarness.Collection)]
	public class AccountTests
	{
		static AccountOverviewPageViewModel OpenOverview(RalreLia.App app)
		{
			SignIn(app.VisiblePage, "jdoe", "Sytador#2024");
			Assert.True(Pump(() => app.VisiblePage is RalreLia.MainMenuPage));
			app.VisiblePage.VisibleDescendants().OfType<ListView>().Single().NotifyRowTapped(0);
			Assert.True(Pump(() => (app.VisiblePage.BindingContext as AccountOverviewPageViewModel)?.Groups != null));
			return (AccountOverviewPageViewModel)app.VisiblePage.BindingContext;
		}

		static AccountActivityViewModel OpenAccount(RalreLia.App app, string name)
		{
			var list = app.VisiblePage.VisibleDescendants().OfType<ListView>().Single();
			int row = list.ItemCells.ToList().FindIndex(c => c.AutomationId.StartsWith(name));
			list.NotifyRowTapped(row);
			Assert.True(Pump(() => (app.VisiblePage.BindingContext as AccountActivityViewModel)?.TransactionsGrouped != null));
			return (AccountActivityViewModel)app.VisiblePage.BindingContext;
		}

		static string[] Rows(AccountActivityViewModel vm) => vm.TransactionsGrouped.SelectMany(g => g).Select(t => t.Description).ToArray();

		static string[] Search(RalreLia.App app, string query, string from = null, string to = null)
		{
			var vm = (AccountActivityViewModel)app.VisiblePage.BindingContext;
			var before = vm.TransactionsGrouped;
			app.VisiblePage.FindByName<Entry>("SearchEntry").Text = query;
			app.VisiblePage.FindByName<Entry>("FromEntry").Text = from;
			app.VisiblePage.FindByName<Entry>("ThruEntry").Text = to;
			Button(app.VisiblePage, "Search").SendClicked();
			Assert.True(Pump(() => vm.TransactionsGrouped != before));
			return Rows(vm);
		}

		[Fact]
		public void OverviewListsTheAccountsWithTheirBalancesByCategory()
		{
			using var bank = StartBank(out string url);
			var app = StartApp(url);
			var vm = OpenOverview(app);
			Assert.IsType<AccountOverviewPage>(app.VisiblePage);
			Assert.Equal(new[] { "Checking & Savings", "Loans", "Lines Of Credit" }, vm.Groups.Select(g => g.Name));
			Assert.Equal(new[] { "Everyday Checking", "High Yield Savings" }, vm.Groups[0].Select(a => a.Nickname));
			var list = app.VisiblePage.VisibleDescendants().OfType<ListView>().Single();
			Assert.Contains("Lines Of Credit", list.LogicalChildren.OfType<TextCell>().Select(c => c.Text));
			var checking = (ViewCell)list.ItemCells[0];
			Assert.Equal(new[] { "$2,480.55", "Everyday Checking" }, checking.View.VisibleDescendants().OfType<Label>().Select(l => l.FormattedText?.ToString() ?? l.Text).Take(2));
		}

		[Fact]
		public void TappingAnAccountShowsItsPendingAndPostedTransactionsNewestFirst()
		{
			using var bank = StartBank(out string url);
			var app = StartApp(url);
			OpenOverview(app);
			var vm = OpenAccount(app, "Everyday Checking");
			Assert.IsType<AccountActivityPage>(app.VisiblePage);
			Assert.Equal("Everyday Checking", vm.Account.Nickname);
			Assert.Equal("4410021001", vm.UserAccountNumber);
			Assert.Equal("All transactions", vm.FilterText);
			Assert.Equal(new[] { "December 2026", "November 2026" }, vm.TransactionsGrouped.Select(g => g.Key));
			var rows = vm.TransactionsGrouped.SelectMany(g => g).ToList();
			Assert.Equal(new[] { "Online Books Store", "Gas Station 24" }, rows.Where(t => t.IsPending).Select(t => t.Description));
			Assert.Equal(rows.Select(t => t.Occurred).OrderByDescending(d => d), rows.Select(t => t.Occurred));
			Assert.Contains("12/09/2026  -$23.99  Pending", app.VisiblePage.FindByName<ListView>("TransactionList").ItemCells.OfType<TextCell>().Select(c => c.Detail));
		}

		[Fact]
		public void SearchByTextAmountOrDatesNarrowsTheListAndMoreRowsLoadByPage()
		{
			using var bank = StartBank(out string url);
			var app = StartApp(url);
			OpenOverview(app);
			var vm = OpenAccount(app, "Everyday Checking");
			Assert.Equal(AccountClientHelper.PageSize, Rows(vm).Length);
			Assert.True(app.VisiblePage.FindByName<Button>("LoadMoreButton").IsVisible);
			Button(app.VisiblePage, RalreLia.TransactionsResources.ExpandSearch).SendClicked();
			Assert.True(Pump(() => Rows(vm).Length == 18));
			Assert.False(app.VisiblePage.FindByName<Button>("LoadMoreButton").IsVisible);
			Assert.Equal(new[] { "Grocery Market #112", "Grocery Market #112", "Grocery Market #112" }, Search(app, "grocery"));
			Assert.Equal(new[] { "Grocery Market #112" }, Search(app, "86.42"));
			Assert.Equal(new[] { "Coffee House", "City Power & Light", "Northside Apartments rent", "Payroll deposit ACME Corp" }, Search(app, "", "10/01/2026", "10/31/2026"));
		}

		[Fact]
		public void ASearchThatFindsNothingEmptiesTheListAndSaysSo()
		{
			using var bank = StartBank(out string url);
			var app = StartApp(url);
			OpenOverview(app);
			var vm = OpenAccount(app, "Everyday Checking");
			Assert.Empty(Search(app, "zebra"));
			Assert.Equal("No Transactions Found", app.VisiblePage.FindByName<Label>("NoTransactions").Text);
			Assert.Equal(3, Search(app, "grocery").Length);
			Assert.Empty(vm.SearchText);
		}

		[Fact]
		public void LoanAndLineOfCreditAccountsShowTheirHeader()
		{
			using var bank = StartBank(out string url);
			var app = StartApp(url);
			OpenOverview(app);
			OpenAccount(app, "Personal Line of Credit");
			var page = app.VisiblePage;
			Assert.True(page.FindByName<StackLayout>("CreditHeader").IsVisible);
			Assert.Equal("Minimum Due: $60.00 Due Date 12/20/2026", page.FindByName<Label>("PaymentDue").Text);
			Assert.Equal("Interest Rate: 9.75%", page.FindByName<Label>("InterestRate").Text);
			Assert.Equal("Credit Line: $5,000.00, Available Balance: $3,800.00", page.FindByName<Label>("AvailableCredit").Text);
			app.MainPage.SendBackButtonPressed();
			Assert.True(Pump(() => app.VisiblePage is AccountOverviewPage));
			OpenAccount(app, "Auto Loan");
			Assert.Equal("Minimum Due: $325.00 Due Date 12/28/2026", app.VisiblePage.FindByName<Label>("PaymentDue").Text);
			Assert.False(app.VisiblePage.FindByName<Label>("AvailableCredit").IsVisible);
		}

		[Fact]
		public void AnAccountTheServerDoesNotKnowGivesTheRequestFailedAlert()
		{
			using var bank = StartBank(out string url);
			var app = StartApp(url);
			var vm = OpenOverview(app);
			vm.SelectCommand.ExecuteAsync(JsonTypeDeserializer.Deserialize<BankAccount>("{\"reference\":9999,\"nickname\":\"Closed\"}"));
			Assert.True(Pump(() => Page.PendingAlerts.Any()));
			Assert.Contains(Page.PendingAlerts, a => a.Title == "Request Failed" && a.Message == "Your request could not be completed. Please try again.");
			Assert.Null(((AccountActivityViewModel)app.VisiblePage.BindingContext).TransactionsGrouped);
		}

		static Account Checking() => BankServer.Bank.Load().Find("jdoe").Accounts.First(a => a.Id == 1001);

		[Fact]
		public void ServerSearchPagesAfterARowAndSaysWhenTheEndIsReached()
		{
			var first = AccountEndpoints.Search(Checking(), new TransactionSearchCriteria { Max = 4 });
			Assert.False(first.IsEnd);
			Assert.Equal(new[] { "110", "6", "109", "116" }, first.Transactions.Select(t => t.Id));
			var next = AccountEndpoints.Search(Checking(), new TransactionSearchCriteria { Max = 20, AfterTransaction = "116" });
			Assert.True(next.IsEnd);
			Assert.Equal(14, next.Transactions.Count);
			Assert.Equal("108", next.Transactions.First().Id);
		}

		[Theory]
		[InlineData(null, null, false, true, 16)]
		[InlineData(null, null, true, false, 2)]
		[InlineData("-26.01", null, true, true, 1)]
		[InlineData("payroll", "2026-11-02", true, true, 2)]
		public void ServerSearchFiltersByStatusAmountTextAndDate(string query, string from, bool pending, bool posted, int count)
		{
			var criteria = new TransactionSearchCriteria { Query = query, From = from == null ? null : DateTime.Parse(from), IncludePending = pending, IncludePosted = posted };
			Assert.Equal(count, AccountEndpoints.Search(Checking(), criteria).Transactions.Count);
		}

		[Fact]
		public void ServerRefusesAccountsWithoutASessionAndUnknownAccounts()
		{
			using var bank = StartBank(out string url);
			using var client = new HttpClient(new HttpClientHandler { CookieContainer = new CookieContainer() });
			Assert.Equal(HttpStatusCode.Unauthorized, client.GetAsync(url + "rest/accounts/").Result.StatusCode);
			client.PostAsync(url + "rest/authentication/signin", new StringContent("{\"authentication\":{\"user\":{\"principal\":\"jdoe\",\"password\":\"Sytador#2024\"}}}", Encoding.UTF8, "application/json")).Wait();
			Assert.Equal(HttpStatusCode.OK, client.GetAsync(url + "rest/accounts/1001/").Result.StatusCode);
			Assert.Equal(HttpStatusCode.NotFound, client.GetAsync(url + "rest/accounts/9999/").Result.StatusCode);
			Assert.Equal(HttpStatusCode.NotFound, client.PostAsync(url + "rest/accounts/9999/transactions/search/", new StringContent("{}")).Result.StatusCode);
		}
	}
}
