using System;
using System.IO;
using System.Linq;
using System.Text;
using RalreLia.Statements.Views;
using RalreLia.TaxDocuments.Views;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xunit;
using static Tests.App.AppHarness;

namespace Tests.App
{
	[Collection(AppHarness.Collection)]
	public class StatementTests
	{
		static RalreLia.App Open(string url, string entry)
		{
			var app = StartApp(url);
			SignIn(app.VisiblePage, "jdoe", "Sytador#2024");
			Assert.True(Pump(() => app.VisiblePage is RalreLia.MainMenuPage));
			Menu(app, entry);
			return app;
		}

		static void Menu(RalreLia.App app, string entry)
		{
			var menu = app.VisiblePage.VisibleDescendants().OfType<ListView>().Single();
			menu.NotifyRowTapped(menu.ItemCells.OfType<TextCell>().ToList().FindIndex(c => c.Text == entry));
		}

		static ListView Enrol(RalreLia.App app)
		{
			Assert.True(Pump(() => app.VisiblePage is StatementsTermsPage));
			Button(app.VisiblePage, "Accept").SendClicked();
			return Listed(app);
		}

		static ListView Listed(RalreLia.App app)
		{
			Assert.True(Pump(() => app.VisiblePage is StatementsPage page && page.FindByName<ListView>("StatementList").ItemCells.Count > 0));
			return app.VisiblePage.FindByName<ListView>("StatementList");
		}

		static string[] Groups(ListView list) => list.ItemsSource.Cast<RalreLia.Grouping<string, StatementRow>>()
			.Select(g => g.Key + ": " + string.Join(", ", g.Select(r => r.Text + " / " + r.Detail))).ToArray();

		// Taps the row and returns the text of the PDF handed to the viewer.
		static string OpenRow(ListView list, int row)
		{
			EssentialsRequests.Clear();
			list.NotifyRowTapped(row);
			Assert.True(Pump(() => EssentialsRequests.All.Any()));
			var target = EssentialsRequests.All.Single().ToString();
			Assert.StartsWith("Launcher", target);
			string path = new Uri(target.Substring(target.IndexOf("file:"))).LocalPath;
			return Encoding.ASCII.GetString(File.ReadAllBytes(path));
		}

		[Fact]
		public void ANewUserAcceptsTheTermsOnceAndSeesTheStatementsPerAccountAndPeriod()
		{
			using var bank = StartBank(out string url);
			var app = Open(url, "Statements");
			Assert.True(Pump(() => app.VisiblePage is StatementsTermsPage));
			Assert.Equal(RalreLia.Constants.NewStatementsTermsMessage, app.VisiblePage.Title);
			var list = Enrol(app);
			Assert.Equal(new[] { "Everyday Checking x1001: November 2026 / Everyday Checking x1001, period ending 11/30/2026, October 2026 / Everyday Checking x1001, period ending 10/31/2026", "High Yield Savings x1002: November 2026 / High Yield Savings x1002, period ending 11/30/2026" }, Groups(list));
			app.MainPage.SendBackButtonPressed();
			Assert.True(Pump(() => app.VisiblePage is RalreLia.MainMenuPage));
			Menu(app, "Statements");
			Listed(app);
		}

		[Fact]
		public void AStatementOpensAsAPdfMadeFromTheAccount()
		{
			using var bank = StartBank(out string url);
			var list = Enrol(Open(url, "Statements"));
			string pdf = OpenRow(list, 1);
			Assert.StartsWith("%PDF-1.4", pdf);
			Assert.EndsWith("%%EOF\n", pdf);
			Assert.Contains("(Statement period 10/01/2026 - 10/31/2026) '", pdf);
			Assert.Contains("(10/05  Northside Apartments rent  -$1,450.00) '", pdf);
			Assert.Contains("(Opening balance: $1,068.37) '", pdf);
			Assert.Contains("(Closing balance: $1,663.79) '", pdf);
		}

		[Fact]
		public void TaxDocumentsListTheFormsByYearAndAccountAndOneOpens()
		{
			using var bank = StartBank(out string url);
			var app = Open(url, "Tax Documents");
			Assert.True(Pump(() => app.VisiblePage is StatementsTermsPage));
			Button(app.VisiblePage, "Accept").SendClicked();
			var list = Listed(app);
			Assert.IsType<TaxDocumentsListPage>(app.VisiblePage);
			Assert.Equal(new[] { "2025: Form 1099INT / High Yield Savings x1002, Form 1098 / Auto Loan x9003" }, Groups(list));
			string pdf = OpenRow(list, 0);
			Assert.Contains("(Form 1099INT for tax year 2025) '", pdf);
			Assert.Contains("(Interest income: $287.46) '", pdf);
			pdf = OpenRow(list, 1);
			Assert.Contains("(Form 1098 for tax year 2025) '", pdf);
			Assert.Contains("(Interest paid: $751.85) '", pdf);
		}

		[Fact]
		public void AStatementTheServerDoesNotHaveGivesTheError()
		{
			using var bank = StartBank(out string url);
			var app = Open(url, "Statements");
			Enrol(app);
			var page = (StatementsPage)app.VisiblePage;
			EssentialsRequests.Clear();
			page.Open(1001, "1001-199901");
			Assert.True(Pump(() => Page.PendingAlerts.Any()));
			Assert.Equal("The statement you requested is not available.", Page.PendingAlerts.Single().Message);
			Assert.Empty(EssentialsRequests.All);
		}

		[Fact]
		public void TheServersPdfHasAValidCrossReferenceTable()
		{
			byte[] pdf = BankServer.StatementEndpoints.Pdf(new[] { "Line (one)", "Line two" });
			string text = Encoding.ASCII.GetString(pdf);
			int xref = int.Parse(text.Split("startxref\n")[1].Split('\n')[0]);
			Assert.StartsWith("xref\n0 6\n", text.Substring(xref));
			var offsets = text.Substring(xref).Split('\n').Skip(3).Take(5).Select(l => int.Parse(l.Substring(0, 10))).ToList();
			for (int i = 0; i < 5; i++) Assert.StartsWith((i + 1) + " 0 obj", text.Substring(offsets[i]));
			Assert.Contains("(Line \\(one\\)) '", text);
		}
	}
}
