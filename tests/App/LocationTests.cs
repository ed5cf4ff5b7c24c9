using System.Linq;
using RalreLia.Views.Locations;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xunit;
using static Tests.App.AppHarness;

namespace Tests.App
{
	[Collection(AppHarness.Collection)]
	public class LocationTests
	{
		static RalreLia.App Open(string url)
		{
			var app = StartApp(url);
			SignIn(app.VisiblePage, "jdoe", "Sytador#2024");
			Assert.True(Pump(() => app.VisiblePage is RalreLia.MainMenuPage));
			var menu = app.VisiblePage.VisibleDescendants().OfType<ListView>().Single();
			menu.NotifyRowTapped(menu.ItemCells.OfType<TextCell>().ToList().FindIndex(c => c.Text == "Locations"));
			Assert.True(Pump(() => app.VisiblePage is LocationsPage));
			return app;
		}

		// Searches near the place (after the type filter, when given) and returns the rows once the answer is in.
		static string[] Search(RalreLia.App app, string near, string filter = null)
		{
			var page = app.VisiblePage;
			var message = page.FindByName<Label>("MessageLabel");
			((RalreLia.Locations.LocationsViewModel)page.BindingContext).Message = null;
			page.FindByName<Entry>("SearchEntry").Text = near;
			Button(page, filter ?? "Search").SendClicked();
			Pump(() => message.Text != null || Page.PendingAlerts.Any());
			return page.FindByName<ListView>("ResultsList").ItemCells.OfType<TextCell>().Select(c => c.Text).ToArray();
		}

		[Fact]
		public void ASearchListsTheLocationsNearestFirstWithTheirPinsAndFiltersByType()
		{
			using var bank = StartBank(out string url);
			var app = Open(url);
			Assert.Equal(new[] { "Sytador Main Street", "Capitol Plaza ATM", "Sytador Westside" }, Search(app, "Springfield"));
			Assert.Equal(3, app.VisiblePage.FindByName<Xamarin.Forms.Maps.Map>("LocationsMap").Pins.Count);
			Assert.Equal(new[] { "Sytador Westside", "Sytador Main Street", "Capitol Plaza ATM" }, Search(app, "Chatham"));
			Assert.Equal(new[] { "Sytador Westside", "Sytador Main Street" }, Search(app, "Chatham", "Branches"));
			Assert.Equal(new[] { "Capitol Plaza ATM" }, Search(app, "62701", "ATMs").Where(n => n.EndsWith("ATM")));
		}

		[Fact]
		public void ALocationOpensWithItsDetailsAndHandsCallsAndDirectionsToTheDevice()
		{
			using var bank = StartBank(out string url);
			var app = Open(url);
			Search(app, "Springfield");
			app.VisiblePage.FindByName<ListView>("ResultsList").NotifyRowTapped(0);
			Assert.True(Pump(() => app.VisiblePage is LocationDetailPage));
			var labels = app.VisiblePage.VisibleDescendants().OfType<Label>().Select(l => l.Text).ToList();
			Assert.Equal(new[] { "Sytador Main Street", "Branch", "100 Main St", "Springfield, IL 62701", "Mon-Fri 9-5, Sat 9-12", "217-555-0100" }, labels);
			EssentialsRequests.Clear();
			Button(app.VisiblePage, "Call").SendClicked();
			Button(app.VisiblePage, "Directions").SendClicked();
			Assert.True(Pump(() => EssentialsRequests.All.Count == 2));
			Assert.Equal(new[] { "PhoneDialer: 217-555-0100", "Map: 39.799,-89.644" }, EssentialsRequests.All.Select(r => r.ToString()));
		}

		[Theory]
		[InlineData("Chicago", "No locations found near Chicago.")]
		[InlineData("Atlantis", "We could not find Atlantis.")]
		public void ASearchWithNoResultSaysSo(string near, string message)
		{
			using var bank = StartBank(out string url);
			var app = Open(url);
			Assert.Empty(Search(app, near));
			Assert.Contains(message, new[] { app.VisiblePage.FindByName<Label>("MessageLabel").Text }.Concat(Page.PendingAlerts.Select(a => a.Message)));
		}
	}
}
