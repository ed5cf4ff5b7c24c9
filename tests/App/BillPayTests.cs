using System;
using System.Linq;
using Bank.Online.Payments;
using Bank.Online.Scheduling;
using RalreLia.BillPay;
using Rg.Plugins.Popup.Pages;
using Rg.Plugins.Popup.Services;
using Xamarin.Forms;
using Xunit;
using static Tests.App.AppHarness;

namespace Tests.App
{
	[Collection(AppHarness.Collection)]
	public class BillPayTests
	{
		// Signs in and taps Bill Pay in the main menu.
		static RalreLia.App OpenBillPay(string url)
		{
			var app = StartApp(url);
			SignIn(app.VisiblePage, "jdoe", "Sytador#2024");
			Assert.True(Pump(() => app.VisiblePage is RalreLia.MainMenuPage));
			var menu = app.VisiblePage.VisibleDescendants().OfType<ListView>().Single();
			menu.NotifyRowTapped(menu.ItemCells.OfType<TextCell>().ToList().FindIndex(c => c.Text == "Bill Pay"));
			return app;
		}

		static string[] Texts(ListView list) => list.ItemCells.OfType<TextCell>().Select(c => c.Text).ToArray();

		// Bill Pay with the terms accepted and both lists loaded.
		static BillPayPage Enrolled(RalreLia.App app)
		{
			Assert.True(Pump(() => app.VisiblePage is BillPayTermsPage));
			Button(app.VisiblePage, "Accept").SendClicked();
			return Loaded(app);
		}

		static BillPayPage Loaded(RalreLia.App app, Func<BillPayPage, bool> also = null)
		{
			Assert.True(Pump(() => app.VisiblePage is BillPayPage page && page.FindByName<ListView>("BillsPayList").ItemCells.Count > 0 && page.FindByName<ListView>("PayeeList").ItemCells.Count > 0 && (also == null || also(page))), app.VisiblePage + " " + string.Join(",", PopupNavigation.Instance.PopupStack) + " " + string.Join(",", (app.VisiblePage as BillPayPage)?.FindByName<ListView>("BillsPayList").ItemCells.OfType<TextCell>().Select(c => c.Text) ?? new string[0]) + string.Join("|", Page.PendingAlerts.Select(a => a.Message)) + string.Join(";", RalreLia.BillPay.Analytics.Instance.Events));
			return (BillPayPage)app.VisiblePage;
		}

		static void TapRow(ListView list, string text) => list.NotifyRowTapped(Texts(list).ToList().IndexOf(text));

		static T Popup<T>() where T : PopupPage
		{
			Assert.True(Pump(() => PopupNavigation.Instance.PopupStack.LastOrDefault() is T));
			return (T)PopupNavigation.Instance.PopupStack.Last();
		}

		static PaymentModalPage PaymentForm(RalreLia.App app)
		{
			Assert.True(Pump(() => app.VisiblePage is PaymentModalPage page && page.FindByName<ListView>("AccountList").ItemCells.Count > 0 && page.FindByName<Entry>("paymentDateButton").Text != null));
			return (PaymentModalPage)app.VisiblePage;
		}

		static string Schedule(PaymentModalPage form, string amount, string date)
		{
			form.FindByName<Entry>("paymentAmountButton").Text = amount;
			if (date != null) form.FindByName<Entry>("paymentDateButton").Text = date;
			Button(form, "Schedule Payment").SendClicked();
			var error = form.FindByName<Label>("ErrorText");
			return error.IsVisible ? error.Text : null;
		}

		[Fact]
		public void TheTermsAreAcceptedOnceThenBillPayListsPayeesAndPayments()
		{
			using var bank = StartBank(out string url);
			var app = OpenBillPay(url);
			Assert.True(Pump(() => app.VisiblePage is BillPayTermsPage), string.Join(" | ", Page.PendingAlerts.Select(a => a.Message)));
			Assert.Equal(RalreLia.Constants.NewBillPayTermsMessage, app.VisiblePage.Title);
			Button(app.VisiblePage, "Accept").SendClicked();
			Assert.True(Pump(() => app.VisiblePage is BillPayPage page && page.FindByName<ListView>("BillsPayList").ItemCells.Count > 0 && page.FindByName<ListView>("PayeeList").ItemCells.Count > 0));
			var payees = app.VisiblePage.FindByName<ListView>("PayeeList");
			Assert.Equal(new[] { "Electric", "Water", "Rent" }, Texts(payees));
			var payments = app.VisiblePage.FindByName<ListView>("BillsPayList");
			// The seeded Electric payment is scheduled until its date, then paid: the server says which.
			var scheduled = Call<PaymentSearchResponse>(cb => new BillPayClient(app.VisiblePage).LoadPayments(new PaymentSearchRequest { State = TaskOccurrenceState.Scheduled }, cb));
			var none = scheduled.Payments.Any() ? new string[0] : new[] { "No Scheduled Payments" };
			Assert.Equal(none.Concat(new[] { "Electric  $118.40", "Rent  $1,450.00" }), Texts(payments));
		}
	
		[Fact]
		public void APayeeIsAddedFromTheAddPayeeDialog()
		{
			using var bank = StartBank(out string url);
			var app = OpenBillPay(url);
			var page = Enrolled(app);
			page.ToolbarItems.Single(t => t.Text == "Add Payee").Activate();
			var dialog = Popup<AddBillPayPayeeDialog>();
			dialog.FindByName<Entry>("AccountNumberEntry").Text = "GAS-77";
			Button(dialog, "Add").SendClicked();
			Assert.True(Pump(() => Page.PendingAlerts.Any()));
			Assert.Equal("Enter the payee's name.", Page.PendingAlerts.Single().Message);
			Page.PendingAlerts.Single().Dismiss();
			dialog.FindByName<Entry>("PayeeNameEntry").Text = "Springfield Gas";
			dialog.FindByName<Entry>("NicknameEntry").Text = "Gas";
			Button(dialog, "Add").SendClicked();
			Loaded(app, p => p.FindByName<ListView>("PayeeList").ItemCells.Count == 4);
			Assert.Empty(PopupNavigation.Instance.PopupStack);
			Assert.Equal(new[] { "Electric", "Water", "Rent", "Gas" }, Texts(page.FindByName<ListView>("PayeeList")));
		}

		[Fact]
		public void APaymentIsScheduledOnTheServerAndShowsInTheList()
		{
			using var bank = StartBank(out string url);
			var app = OpenBillPay(url);
			var page = Enrolled(app);
			string date = NextOpenDay().ToString("MM/dd/yyyy");   // before the cut-off time the form offers today, and a payment dated today is made at once
			Pay(app, "Water", "High Yield Savings", "42.10", date, form => Assert.Equal("2", form.PayeeId));
			var rows = page.FindByName<ListView>("BillsPayList").ItemCells.OfType<TextCell>().ToList();
			Assert.Equal(date + "  from High Yield Savings x1002", rows.Single(c => c.Text == "Water  $42.10").Detail);
		}

		// Pays the payee from the account on the date through the form, and waits for the payment in the list.
		static void Pay(RalreLia.App app, string payee, string account, string amount, string date, Action<PaymentModalPage> check = null)
		{
			TapRow(((BillPayPage)app.VisiblePage).FindByName<ListView>("PayeeList"), payee);
			var form = PaymentForm(app);
			check?.Invoke(form);
			TapRow(form.FindByName<ListView>("AccountList"), account);
			form.FindByName<Entry>("MemoEntry").Text = "December";
			Assert.Null(Schedule(form, amount, date));
			Assert.True(Pump(() => Page.PendingAlerts.Any()));
			Assert.Contains("$" + amount + " " + date, Page.PendingAlerts.Single().Message);
			Page.PendingAlerts.Single().Answer("OK");
			Loaded(app, p => Texts(p.FindByName<ListView>("BillsPayList")).Contains(payee + "  $" + amount));
		}

		[Fact]
		public void TheFormRefusesAMissingPayeeAnEmptyAmountAndADateBeforeTheCutOff()
		{
			using var bank = StartBank(out string url);
			var app = OpenBillPay(url);
			var page = Enrolled(app);
			page.ToolbarItems.Single(t => t.Text == "Pay a Bill").Activate();
			var form = PaymentForm(app);
			Assert.Equal(RalreLia.PaymentResources.ErrorNoPayee, Schedule(form, "10", null));
			TapRow(form.FindByName<ListView>("PayeeList"), "Rent");
			Assert.Equal(RalreLia.AppResources.SendMoneySendAmountInvalidText, Schedule(form, "", null));
			Assert.Equal(RalreLia.AppResources.SendMoneySendAmountInvalidText, Schedule(form, "0", null));
			Assert.Equal(RalreLia.PaymentResources.ErrorDate, Schedule(form, "10", "12/45/2026"));
			Assert.StartsWith(RalreLia.PaymentResources.ErrorInvalidDate, Schedule(form, "10", DateTime.Today.AddDays(-1).ToString("MM/dd/yyyy")));
			Assert.False(Page.PendingAlerts.Any());
		}

		[Fact]
		public void APaymentsDetailsOpenAndAScheduledPaymentIsCancelled()
		{
			using var bank = StartBank(out string url);
			var app = OpenBillPay(url);
			var page = Enrolled(app);
			TapRow(page.FindByName<ListView>("BillsPayList"), "Rent  $1,450.00");
			Assert.True(Pump(() => app.VisiblePage is BillPayDetailPage d && d.FindByName<Label>("StatusText").Text != null));
			Assert.Equal("Status: Paid", app.VisiblePage.FindByName<Label>("StatusText").Text);
			Assert.False(app.VisiblePage.FindByName<Button>("FooterButton").IsVisible);
			app.MainPage.SendBackButtonPressed();
			page = Loaded(app);
			// A payment of its own on a Friday from the server's calendar, the Monday and Tuesday after it open.
			var seed = BankServer.Bank.Load();
			var friday = NextOpenDay();
			while (friday.DayOfWeek != DayOfWeek.Friday || !new[] { 0, 3, 4 }.All(d => BankServer.TransferEndpoints.IsOpen(seed, friday.AddDays(d)))) friday = friday.AddDays(1);
			Pay(app, "Electric", "Everyday Checking", "57.30", friday.ToString("MM/dd/yyyy"));
			TapRow(page.FindByName<ListView>("BillsPayList"), "Electric  $57.30");
			Assert.True(Pump(() => app.VisiblePage is BillPayDetailPage d && d.FindByName<Button>("FooterButton").IsVisible));
			var detail = app.VisiblePage;
			Assert.Equal("Electric (City Power & Light, 55-0192)", detail.FindByName<Label>("PayeeText").Text);
			Assert.Equal("Send on: " + friday.ToString("MM/dd/yyyy"), detail.FindByName<Label>("SendOnText").Text);
			Assert.Equal(RalreLia.PaymentResources.DeliverBy + ": " + friday.AddDays(4).ToString("MM/dd/yyyy"), detail.FindByName<Label>("DeliverByText").Text);
			Button(detail, "Cancel Payment").SendClicked();
			var dialog = Popup<BillPayCancelDialogPage>();
			Assert.StartsWith("Are you sure you would like to cancel this payment?", dialog.FindByName<Label>("MessageText").Text);
			Button(dialog, "Cancel Payment").SendClicked();
			Assert.True(Pump(() => PopupNavigation.Instance.PopupStack.LastOrDefault()?.VisibleDescendants().OfType<Label>().Any(l => l.Text == "All right. We've cancelled your payment.") == true));
			Button(PopupNavigation.Instance.PopupStack.Last(), "OK").SendClicked();
			Loaded(app, p => !Texts(p.FindByName<ListView>("BillsPayList")).Contains("Electric  $57.30"));
			Assert.Contains("Rent  $1,450.00", Texts(page.FindByName<ListView>("BillsPayList")));
		}

		[Fact]
		public void OnItsDateAPaymentTakesTheMoneyFromTheAccountOnce()
		{
			var customer = BankServer.Bank.Load().Find("jdoe");
			var checking = customer.Accounts.Single(a => a.Id == 1001);
			var payment = customer.Payments.Single(p => p.Id == 1);
			BankServer.BillPayEndpoints.Process(customer, payment);
			Assert.Equal("Paid", payment.Status);
			Assert.Equal(2480.55m - 118.40m, checking.Balance);
			Assert.Equal(2430.55m - 118.40m, checking.Available);
			Assert.Equal(-118.40m, checking.Transactions.Single(t => t.Description == "Bill payment City Power & Light").Amount);
			payment.Amount = 5000m;
			payment.Status = "Scheduled";
			BankServer.BillPayEndpoints.Process(customer, payment);
			Assert.Equal("Error", payment.Status);
		}
	}
}
