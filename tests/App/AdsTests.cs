using System;
using System.IO;
using System.Linq;
using BankServer;
using RalreLia;
using RalreLia.Advertisements;
using RalreLia.Controls;
using RalreLia.Pages;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xunit;
using static Tests.App.AppHarness;

namespace Tests.App
{
	[Collection(AppHarness.Collection)]
	public class AdsTests
	{
		static StackLayout OpenOverviewAds(string url)
		{
			var app = StartApp(url);
			SignIn(app.VisiblePage, "jdoe", "Sytador#2024");
			Assert.True(Pump(() => app.VisiblePage is MainMenuPage));
			app.VisiblePage.VisibleDescendants().OfType<ListView>().Single().NotifyRowTapped(0);
			Assert.True(Pump(() => app.VisiblePage is AccountOverviewPage p && p.FindByName<StackLayout>("AdTiles").Children.Count > 0));
			return app.VisiblePage.FindByName<StackLayout>("AdTiles");
		}

		static string Title(View tile) => tile.FindByName<Label>("TileTitle").Text;

		[Fact]
		public void OverviewShowsTheRunningTilesWithTheirImagesAndTheAnnouncements()
		{
			using var bank = StartBank(out string url);
			var tiles = OpenOverviewAds(url);
			Assert.Equal(new[] { "Save with a CD", "Go paperless", "Fraud alert" }, tiles.Children.Select(Title));
			var file = ((FileImageSource)tiles.Children[0].FindByName<ImageButton>("TileImage").Source).File;
			Assert.Equal(new byte[] { 0x89, (byte)'P', (byte)'N', (byte)'G' }, File.ReadAllBytes(file).Take(4));
			Assert.Null(((FileImageSource)tiles.Children[2].FindByName<ImageButton>("TileImage").Source).File);
			Assert.False(tiles.Children[2].FindByName<StackLayout>("DismissImage").IsVisible);
			var page = (Page)tiles.Parent.Parent;
			Assert.Equal(new[] { "Holiday hours", "New app version" }, page.FindByName<StackLayout>("Announcements").Children.Select(v => v.FindByName<Label>("lblAdTitle").Text));
			EssentialsRequests.Clear();
			tiles.Children[1].FindByName<Button>("TileButton").SendClicked();
			Assert.True(Pump(() => EssentialsRequests.All.Any(r => r.ToString() == "Launcher: https://www.sytadorbank.com/estatements")));
		}

		[Fact]
		public void DismissedTileStaysDismissedForThatCustomer()
		{
			using var bank = StartBank(out string url);
			var tiles = OpenOverviewAds(url);
			var cd = (TileAdsView)tiles.Children[0];
			cd.DismissButton.SendClicked();
			Assert.Equal(new[] { "Go paperless", "Fraud alert" }, tiles.Children.Select(Title));
			Assert.True(AccountsAllViewModel.Current.ShowAdvertisements);
			Pump(() => false, 300);
			Assert.Equal(new[] { "Go paperless", "Fraud alert" }, OpenOverviewAds(url).Children.Select(Title));
		}

		[Fact]
		public void ServerKeepsDismissalsPerCustomerAndRefusesFixedOrUnknownAds()
		{
			var bank = BankServer.Bank.Load();
			var now = new DateTime(2026, 12, 10);
			Assert.True(AdEndpoints.Dismiss(bank, bank.Find("jdoe"), "T200", now).Success);
			Assert.DoesNotContain(AdEndpoints.Current(bank, bank.Find("jdoe"), now).Tiles, t => t.Id == "T200");
			Assert.Contains(AdEndpoints.Current(bank, bank.Find("asmith"), now).Tiles, t => t.Id == "T200");
			Assert.Equal("This advertisement cannot be dismissed.", AdEndpoints.Dismiss(bank, bank.Find("jdoe"), "T300", now).Message);
			Assert.Equal("No such advertisement.", AdEndpoints.Dismiss(bank, bank.Find("jdoe"), "T400", now).Message);
			Assert.Contains(AdEndpoints.Current(bank, bank.Find("jdoe"), new DateTime(2020, 7, 1)).Tiles, t => t.Id == "T400");
		}
	}
}
