using System;
using System.Linq;
using Bank.Online.Scheduling;
using Bank.Online.Transfer;
using RalreLia.Calendar;
using RalreLia.Calendar.Views;
using RalreLia.SelectionRows;
using RalreLia.Transfers;
using RalreLia.Views.Transfers;
using Xamarin.Forms;
using Xunit;
using static Tests.App.AppHarness;

namespace Tests.App
{
	[Collection(AppHarness.Collection)]
	public class TransferTests
	{
		// Signs in and opens Transfer from the main menu: the transfers list.
		static RalreLia.App OpenTransfers(string url)
		{
			var app = StartApp(url);
			SignIn(app.VisiblePage, "jdoe", "Sytador#2024");
			Assert.True(Pump(() => app.VisiblePage is RalreLia.MainMenuPage));
			var menu = app.VisiblePage.VisibleDescendants().OfType<ListView>().Single();
			menu.NotifyRowTapped(menu.ItemCells.OfType<TextCell>().ToList().FindIndex(c => c.Text == "Transfer"));
			Visible<TransfersPage>(app);
			Assert.True(Pump(() => Rows(app.VisiblePage).Any()));
			return app;
		}

		static T Visible<T>(RalreLia.App app) where T : Page
		{
			Assert.True(Pump(() => app.VisiblePage is T), "expected " + typeof(T).Name + ", on " + app.VisiblePage?.GetType().Name);
			return (T)app.VisiblePage;
		}

		static TextCell[] Rows(Page page) => page.VisibleDescendants().OfType<ListView>().First().ItemCells.OfType<TextCell>().ToArray();

		static void TapRow(Page page, string id) => page.VisibleDescendants().OfType<View>().First(v => v.AutomationId == id).GestureRecognizers.OfType<TapGestureRecognizer>().First().SendTapped(null);

		static Entry Entry(Page page, string id) => page.VisibleDescendants().OfType<Entry>().First(e => e.AutomationId == id);

		// Opens the row's choices and picks the one whose text starts so.
		static void Choose(RalreLia.App app, string row, string text)
		{
			var form = app.VisiblePage;
			TapRow(form, row);
			var choices = Visible<SelectionListPage>(app);
			choices.VisibleDescendants().OfType<ListView>().First().NotifyRowTapped(Rows(choices).ToList().FindIndex(c => c.Text.StartsWith(text)));
			Assert.True(Pump(() => app.VisiblePage == form));
		}

		// New Transfer, with its accounts, amount and memo filled in.
		static TransferFormPage NewTransfer(RalreLia.App app, string from, string to, string amount, string memo = null)
		{
			Button(app.VisiblePage, "New Transfer").SendClicked();
			var form = Visible<TransferFormPage>(app);
			Assert.True(Pump(() => form.FindByName<Label>("CutOffLabel").Text != null));
			if (from != null) Choose(app, "FromAccount", from);
			if (to != null) Choose(app, "ToAccount", to);
			Entry(form, "sendMoneyAmountEntry").Text = amount;
			if (memo != null) Entry(form, "sendMoneyMemoInputField").Text = memo;
			return form;
		}

		// Verifies and submits the form; the verify page then says how it went.
		static TransferVerifyPage VerifyAndSubmit(RalreLia.App app)
		{
			Button(app.VisiblePage, "Verify").SendClicked();
			var verify = Visible<TransferVerifyPage>(app);
			Button(verify, "Submit").SendClicked();
			Pump(() => verify.FindByName<Button>("DoneButton").IsVisible || Page.PendingAlerts.Any());
			return verify;
		}

		static void Answer(string message, string button)
		{
			Assert.True(Pump(() => Page.PendingAlerts.Any(a => a.Message == message)), "no alert: " + message + "; alerts: " + string.Join(" | ", Page.PendingAlerts.Select(a => a.Message)));
			Page.PendingAlerts.First(a => a.Message == message).Answer(button);
		}

		static TransferSetupRequest Request(string from, string to, decimal? amount, TaskScheduleRequest schedule = null, string memo = null)
			=> new TransferSetupRequest { FromAccount = from, ToAccount = to, Amount = amount, Schedule = schedule, Memo = memo };

		static TransferSearchCollection Search(TransferClient client, TaskOccurrenceState state)
			=> Call<TransferSearchResponse>(cb => client.SearchTransfer(new TransferSearchRequest { State = state }, null, false, cb)).Transfers;

		// The source accounts' available balances as the server holds them now (its due transfers made).
		static decimal[] Available(RalreLia.App app)
			=> Call<TransferSetupOptions>(cb => new TransferClient(app.VisiblePage).GetTransferSetupOptions(true, cb)).Sources.Select(a => a.Balance.Limit.Value).ToArray();

		[Fact]
		public void SetupOptionsAndTheCalendarComeFromTheServer()
		{
			using var bank = StartBank(out string url);
			var app = OpenTransfers(url);
			var client = new TransferClient(app.VisiblePage);
			var options = Call<TransferSetupOptions>(cb => client.GetTransferSetupOptions(true, cb));
			Assert.NotEmpty(options.Nonce);
			Assert.Equal(new[] { "Everyday Checking", "High Yield Savings" }, options.Sources.Select(a => a.Nickname));
			Assert.Contains("Auto Loan", options.Destinations.Select(a => a.Nickname));

			var calendar = Call<CalendarResponse>(cb => new CalendarClient(app.VisiblePage).GetCalendar(cb));
			Assert.Equal(BankServer.TransferEndpoints.CutOff, calendar.CutOff.Value.TimeOfDay);
			var page = new DateSelectionPage(DateTime.Today, DateTime.Today, "Accept");
			var calendarView = page.FindByName<Syncfusion.SfCalendar.XForms.SfCalendar>("calendar");
			var saturday = DateTime.Today.AddDays(((int)DayOfWeek.Saturday - (int)DateTime.Today.DayOfWeek + 7) % 7 + 7);
			Assert.False(calendarView.IsSelectable(saturday));
			Assert.False(calendarView.IsSelectable(new DateTime(2027, 1, 1)));
			Assert.True(calendarView.IsSelectable(saturday.AddDays(2)) || calendarView.IsSelectable(saturday.AddDays(3)));
		}

		[Fact]
		public void AOneTimeTransferMovesTheMoneyAndShowsInTheHistory()
		{
			using var bank = StartBank(out string url);
			var app = OpenTransfers(url);
			var before = Available(app);
			NewTransfer(app, "Everyday Checking", "High Yield Savings", "125.50", "Rent share");
			var verify = VerifyAndSubmit(app);
			Assert.Equal("Your transfer is complete.", verify.FindByName<Label>("Heading").Text);
			Button(verify, "Done").SendClicked();
			var list = Visible<TransfersPage>(app);
			Assert.True(Pump(() => Rows(list).Any(r => r.Text == "$125.50  Everyday Checking to High Yield Savings" && r.Detail == "Sent " + DateTime.Today.ToString("MM/dd/yyyy") + "  Rent share")));

			NewTransfer(app, null, null, null);
			TapRow(app.VisiblePage, "FromAccount");
			Assert.Equal(new[] { before[0] - 125.50m, before[1] + 125.50m }.Select(b => "$" + b.ToString("N2", System.Globalization.CultureInfo.InvariantCulture) + " available"), Rows(Visible<SelectionListPage>(app)).Select(r => r.Detail));
		}

		[Fact]
		public void TheFormAsksForTheAccountsAndAnAmountBeforeVerifying()
		{
			using var bank = StartBank(out string url);
			var app = OpenTransfers(url);
			var form = NewTransfer(app, null, "High Yield Savings", "");
			Button(form, "Verify").SendClicked();
			Assert.Same(form, app.VisiblePage);
			var errors = form.VisibleDescendants().OfType<Label>().Select(l => l.Text).ToList();
			Assert.Contains("Select an account to transfer from.", errors);
			Assert.Contains("Enter an amount greater than zero.", errors);
			Assert.DoesNotContain("Select an account to transfer to.", errors);
		}

		[Theory]
		[InlineData("Everyday Checking", "10", "The from and to accounts must be different.")]
		[InlineData("High Yield Savings", "5000", "The amount is more than the available balance.")]
		public void TheServerRefusesTheSameAccountOrMoreThanTheAvailableBalance(string to, string amount, string message)
		{
			using var bank = StartBank(out string url);
			var app = OpenTransfers(url);
			var before = Available(app);
			NewTransfer(app, "Everyday Checking", to, amount);
			var verify = VerifyAndSubmit(app);
			Answer(message, "OK");
			Assert.False(verify.FindByName<Button>("DoneButton").IsVisible);
			Button(verify, "Edit").SendClicked();
			Visible<TransferFormPage>(app);
			Assert.Equal(before, Available(app));
		}

		[Theory]
		[InlineData("1001", "1002", null, "Enter an amount greater than zero.")]
		[InlineData("1003", "1001", "10", "Select an account to transfer from.")]
		public void TheServerRefusesNoAmountOrALoanToTransferFrom(string from, string to, string amount, string message)
		{
			using var bank = StartBank(out string url);
			var client = new TransferClient(OpenTransfers(url).VisiblePage);
			var answer = Call<TransferSetupResponse>(cb => client.SetTransfer(Request(from, to, amount == null ? null : decimal.Parse(amount)), true, cb));
			Assert.Null(answer);
			Assert.Contains(Page.PendingAlerts, a => a.Message == message);
			foreach (var alert in Page.PendingAlerts) alert.Dismiss();
		}

		[Theory]
		[InlineData("3", null, "After 3 transfers (0 made)")]
		[InlineData(null, 70, null)]
		public void ARepeatingTransferIsScheduledWithItsFrequencyAndEnd(string times, int? endInDays, string ends)
		{
			using var bank = StartBank(out string url);
			var app = OpenTransfers(url);
			var first = NextOpenDay();
			var form = NewTransfer(app, "High Yield Savings", "Auto Loan", "200", "Car");
			Choose(app, "Frequency", "Monthly");
			TapRow(form, "TransferDate");
			var calendar = Visible<DateSelectionPage>(app);
			var days = calendar.FindByName<Syncfusion.SfCalendar.XForms.SfCalendar>("calendar");
			Assert.False(days.Select(new DateTime(2026, 12, 25)));
			Assert.True(days.Select(first));
			Button(calendar, "Accept").SendClicked();
			Visible<TransferFormPage>(app);
			Assert.Equal(first.ToString("MM/dd/yyyy"), Entry(form, "TransferDateEntry").Text);
			form.FindByName<Entry>("OccurrencesEntry").Text = times;
			form.FindByName<Entry>("EndDateEntry").Text = endInDays == null ? null : first.AddDays(endInDays.Value).ToString("MM/dd/yyyy");
			Assert.Equal("Your transfer is scheduled.", VerifyAndSubmit(app).FindByName<Label>("Heading").Text);

			Button(app.VisiblePage, "Done").SendClicked();
			var list = Visible<TransfersPage>(app);
			Assert.True(Pump(() => Rows(list).Any(r => r.Text == "$200.00  High Yield Savings to Auto Loan")));
			list.VisibleDescendants().OfType<ListView>().First().NotifyRowTapped(Rows(list).ToList().FindIndex(r => r.Text == "$200.00  High Yield Savings to Auto Loan"));
			var details = Visible<TransferDetailsPage>(app);
			Assert.True(Pump(() => Rows(details).Length == 3));
			Assert.Equal(new[] { first, first.AddMonths(1), first.AddMonths(2) }.Select(d => d.ToString("MM/dd/yyyy") + "  $200.00"), Rows(details).Select(r => r.Text));
			var lines = details.FindByName<StackLayout>("Details").Children.OfType<Label>().Select(l => l.Text).ToList();
			Assert.Contains("Frequency: Monthly", lines);
			Assert.Contains("Ends: " + (ends ?? "On " + first.AddDays(70).ToString("MM/dd/yyyy")), lines);
		}

		[Fact]
		public void AScheduledTransferCanBeUpdatedAndCancelled()
		{
			using var bank = StartBank(out string url);
			var app = OpenTransfers(url);
			var list = app.VisiblePage;
			// A monthly transfer of its own, still ahead on any day the test runs.
			var schedule = new TaskScheduleRequest { From = NextOpenDay(), Frequency = DateFrequency.Monthly };
			Assert.NotNull(Call<TransferSetupResponse>(cb => new TransferClient(list).SetTransfer(Request("1002", "1001", 75m, schedule), true, cb)));
			list.SendDisappearing();
			list.SendAppearing();   // shown again: the list loads anew
			const string row = "$75.00  High Yield Savings to Everyday Checking";
			Assert.True(Pump(() => Rows(list).Any(r => r.Text == row)));
			list.VisibleDescendants().OfType<ListView>().First().NotifyRowTapped(Rows(list).ToList().FindIndex(r => r.Text == row));
			var details = Visible<TransferDetailsPage>(app);
			Assert.True(Pump(() => Rows(details).Any()));
			details.FindByName<Entry>("AmountEntry").Text = "0";
			Button(details, "Update").SendClicked();
			Answer("Enter an amount greater than zero.", "OK");

			details.FindByName<Entry>("AmountEntry").Text = "300";
			details.FindByName<Entry>("MemoEntry").Text = "More savings";
			Button(details, "Update").SendClicked();
			Answer("Your scheduled transfer is updated.", "OK");
			Assert.True(Pump(() => details.FindByName<StackLayout>("Details").Children.OfType<Label>().Any(l => l.Text == "Amount: $300.00")));

			Button(details, "Cancel Transfer").SendClicked();
			Answer("Do you want to cancel this scheduled transfer?", "Yes");
			Answer("Your recurring scheduled transfer is cancelled.", "OK");
			Assert.True(Pump(() => app.VisiblePage == list && Rows(list).Any() && !Rows(list).Any(r => r.Text.EndsWith("High Yield Savings to Everyday Checking"))));
		}

		sealed class Selector : IAmountSelector, IDateSelector
		{
			public void OnCompleted() { }
			public System.Threading.Tasks.Task SelectDate(object sender) => System.Threading.Tasks.Task.CompletedTask;
			public DateTime MinDate => DateTime.Today;
			public DateTime MaxInclusiveDate => DateTime.Today.AddYears(1);
			public Syncfusion.SfCalendar.XForms.EventCollection EventCalendar() => null;
		}

		[Fact]
		public void TheAmountRowTakesOnlyNumbersAndShowsThemAsCurrency()
		{
			var cell = new NumberInputCell("Amount", "$0.00", new Selector());
			var amount = cell.Children.OfType<Entry>().Single();
			amount.Text = "12";
			amount.Text = "12x";
			Assert.Equal("12", amount.Text);
			amount.Text = "1234.5";
			amount.Focus();
			amount.Unfocus();
			Assert.Equal("$1,234.50", amount.Text);
			amount.Focus();
			Assert.Equal("1234.50", amount.Text);
		}

		[Fact]
		public void ThePastCutOffShowsTheNextAllowedDayOnTheDateRow()
		{
			var cell = new DateSelectionCell("Date", "Select a date", new Selector());
			cell.ShowHidePastCutOff(true, true, DateTime.Now.AddMinutes(-5));
			Assert.Contains(cell.Children.OfType<Label>(), l => l.IsVisible && l.Text?.EndsWith("The next allowed Send Date is tomorrow.") == true);
			cell.ShowHidePastCutOff(false, true);
			Assert.DoesNotContain(cell.Children.OfType<Label>(), l => l.IsVisible && !string.IsNullOrEmpty(l.Text) && l.Text.Contains("Send Date"));
		}
	}
}
