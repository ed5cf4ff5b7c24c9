using System;
using System.Linq;
using Bank.Online.Scheduling;
using Bank.Online.Transfer;
using RalreLia.Calendar;
using RalreLia.Calendar.Views;
using RalreLia.SelectionRows;
using RalreLia.Transfers;
using Xamarin.Forms;
using Xunit;
using static Tests.App.AppHarness;

namespace Tests.App
{
	[Collection(AppHarness.Collection)]
	public class TransferTests
	{
		// Signs in, opens Transfer from the main menu and returns the app with its transfer client.
		static (RalreLia.App App, TransferClient Client) OpenTransfers(string url)
		{
			var app = StartApp(url);
			SignIn(app.VisiblePage, "jdoe", "Sytador#2024");
			Assert.True(Pump(() => app.VisiblePage is RalreLia.MainMenuPage));
			var menu = app.VisiblePage.VisibleDescendants().OfType<ListView>().Single();
			menu.NotifyRowTapped(menu.ItemCells.OfType<TextCell>().ToList().FindIndex(c => c.Text == "Transfer"));
			Assert.True(Pump(() => app.VisiblePage is RalreLia.Transfers.Views.ScheduleTransferPage));
			return (app, new TransferClient(app.VisiblePage));
		}

		static T Call<T>(Action<RalreLia.Services.ApiCallback<T>> call) where T : global::Enterprise.ServiceModel.IAck, new()
		{
			T answer = default;
			call((m, r) => answer = r);
			Pump(() => answer != null || Page.PendingAlerts.Any());
			return answer;
		}

		static TransferSetupRequest Request(string from, string to, decimal? amount, TaskScheduleRequest schedule = null, string memo = null)
			=> new TransferSetupRequest { FromAccount = from, ToAccount = to, Amount = amount, Schedule = schedule, Memo = memo };

		static TransferSearchCollection Search(TransferClient client, TaskOccurrenceState state)
			=> Call<TransferSearchResponse>(cb => client.SearchTransfer(new TransferSearchRequest { State = state }, null, false, cb)).Transfers;

		static DateTime NextOpenDay()
		{
			var bank = BankServer.Bank.Load();
			var day = BankServer.TransferEndpoints.FirstOpenDay(bank, DateTime.Now).AddDays(1);
			while (!BankServer.TransferEndpoints.IsOpen(bank, day)) day = day.AddDays(1);
			return day;
		}

		[Fact]
		public void SetupOptionsAndTheCalendarComeFromTheServer()
		{
			using var bank = StartBank(out string url);
			var (app, client) = OpenTransfers(url);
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
			var (app, client) = OpenTransfers(url);
			var done = Call<TransferSetupResponse>(cb => client.SetTransfer(Request("1001", "1002", 125.50m, memo: "Rent share"), true, cb));
			Assert.True(done.Success);
			var options = Call<TransferSetupOptions>(cb => client.GetTransferSetupOptions(true, cb));
			Assert.Equal(2430.55m - 125.50m, options.Sources.Single(a => a.Nickname == "Everyday Checking").Balance.Limit);
			Assert.Equal(10250m + 125.50m, options.Destinations.Single(a => a.Nickname == "High Yield Savings").Balance.Current);
			var history = Search(client, TaskOccurrenceState.Processed);
			Assert.Contains(history, t => t.Schedule.Amount == 125.50m && t.Schedule.Memo == "Rent share" && t.Schedule.FromAccount.Nickname == "Everyday Checking");
		}

		[Theory]
		[InlineData("1001", "1002", null, "Enter an amount greater than zero.")]
		[InlineData("1001", "1001", "10", "The from and to accounts must be different.")]
		[InlineData("1001", "1002", "5000", "The amount is more than the available balance.")]
		[InlineData("1003", "1001", "10", "Select an account to transfer from.")]
		public void ARefusedTransferSaysWhyAndMovesNothing(string from, string to, string amount, string message)
		{
			using var bank = StartBank(out string url);
			var (app, client) = OpenTransfers(url);
			var answer = Call<TransferSetupResponse>(cb => client.SetTransfer(Request(from, to, amount == null ? null : decimal.Parse(amount)), true, cb));
			Assert.Null(answer);
			Assert.Contains(Page.PendingAlerts, a => a.Message == message);
			foreach (var alert in Page.PendingAlerts) alert.Dismiss();
			Assert.Equal(2430.55m, Call<TransferSetupOptions>(cb => client.GetTransferSetupOptions(true, cb)).Sources.First().Balance.Limit);
		}

		[Theory]
		[InlineData(3, null)]
		[InlineData(null, 70)]
		public void ARepeatingTransferIsScheduledWithItsFrequencyAndEnd(int? times, int? endInDays)
		{
			using var bank = StartBank(out string url);
			var (app, client) = OpenTransfers(url);
			var first = NextOpenDay();
			var schedule = new TaskScheduleRequest { From = first, Frequency = DateFrequency.Monthly, MaxOccurrences = times, Thru = endInDays == null ? null : first.AddDays(endInDays.Value) };
			var setup = Call<TransferSetupResponse>(cb => client.SetTransfer(Request("1002", "1003", 200m, schedule, "Car"), true, cb));
			Assert.True(setup.Success);
			Assert.Null(setup.Occurrence);
			var listed = Search(client, TaskOccurrenceState.Scheduled).Single(t => t.Schedule.Memo == "Car");
			var detail = Call<TransferScheduleResponse>(cb => client.GetTransferSchedule(new TransferScheduleRequest { Id = listed.Schedule.Id }, null, true, cb));
			Assert.Equal(200m, detail.Schedule.Amount);
			Assert.Equal(new[] { first, first.AddMonths(1), first.AddMonths(2) }, detail.Future.Select(f => f.ScheduledFor.Value));
		}

		[Fact]
		public void AScheduledTransferCanBeUpdatedAndCancelled()
		{
			using var bank = StartBank(out string url);
			var (app, client) = OpenTransfers(url);
			var seeded = Search(client, TaskOccurrenceState.Scheduled).Single();
			var updated = Call<TransferUpdateResponse>(cb => client.UpdateTransferSchedule(new TransferUpdateRequest { Id = seeded.Schedule.Id, Amount = 300m, Memo = "More savings" }, cb));
			Assert.Equal(300m, updated.Schedule.Amount);
			Assert.Equal("More savings", Search(client, TaskOccurrenceState.Scheduled).Single().Schedule.Memo);

			Assert.Null(Call<TransferUpdateResponse>(cb => client.UpdateTransferSchedule(new TransferUpdateRequest { Id = seeded.Schedule.Id, Amount = 0m }, cb)));
			Assert.Contains(Page.PendingAlerts, a => a.Message == "Enter an amount greater than zero.");
			foreach (var alert in Page.PendingAlerts) alert.Dismiss();

			var cancelled = Call<TransferCancelResponse>(cb => client.CancelTransferSchedule(new TransferCancelRequest { Id = seeded.Schedule.Id }, true, cb));
			Assert.True(cancelled.Success);
			Assert.Empty(Search(client, TaskOccurrenceState.Scheduled));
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
