// The tile ads and announcements of the account overview: their wire shape, client calls and layout.
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using Core.Consumer.Announce.Notice;
using Enterprise.ServiceModel;
using Prism.Mvvm;
using RalreLia.Advertisements;
using RalreLia.Announce;
using RalreLia.Controls;
using Xamarin.CommunityToolkit.ObjectModel;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace RalreLia.Announce
{
    partial class AnnounceClient
    {
        internal static class endPoint
        {
            internal const string ADS = "rest/announce/ads";
            internal const string DISMISS = "rest/announce/dismiss";
        }

        internal async Task<AdvertisementsResponse> GetAdvertisements() => (await Post<AdvertisementsResponse>(endPoint.ADS, null, null)).Response;

        internal async Task<Ack> Dismiss(string id) => (await Post<Ack>(endPoint.DISMISS, new PlatformNoticeDismissRequest { Id = id }, null)).Response;
    }
}

namespace RalreLia.Advertisements
{
    // The account overview's ads: the server's announcements and tile ads laid into the page's two stacks.
    public class AccountsAllViewModel : BindableBase
    {
        StackLayout tiles;
        bool showAdvertisements;
        public static AccountsAllViewModel Current { get; private set; }
        public bool ShowAdvertisements { get => showAdvertisements; set => SetProperty(ref showAdvertisements, value); }
        public int AdPosition { get; set; }

        public static async Task Load(StackLayout announcements, StackLayout tiles)
        {
            var vm = Current = new AccountsAllViewModel { tiles = tiles };
            var response = await new AnnounceClient(Application.Current.VisiblePage).GetAdvertisements();
            Device.BeginInvokeOnMainThread(() =>
            {
                announcements.Children.Clear();
                tiles.Children.Clear();
                foreach (var a in response?.Success == true ? response.Announcements ?? new List<Advertisement>() : new List<Advertisement>())
                    announcements.Children.Add(new AdsView { AdvertiseId = a.Id, AdTitle = a.Title, AdText = a.Message, LinkText = a.LinkText, LinkUrl = a.Uri, AllowDismiss = a.Dismissible, ShowIcon = true, LinkButtonCommand = Open(a) });
                foreach (var a in response?.Success == true ? response.Tiles ?? new List<Advertisement>() : new List<Advertisement>())
                    tiles.Children.Add(vm.Tile(a));
                vm.SetVisibility(tiles.Children.Count > 0);
            });
        }

        public void SetVisibility(bool visible) => tiles.IsVisible = ShowAdvertisements = visible;

        TileAdsView Tile(Advertisement a)
        {
            var tile = new TileAdsView { BindingContext = this, AdvertiseId = a.Id, AdTitle = a.Title, AdText = a.Message, LinkUrl = a.Uri, ImageFile = ImageFile(a), DismissDate = a.EndDateTime,
                AllowDismiss = a.Dismissible, ShowChevron = a.Uri != null, LinkButtonCommand = Open(a), DismissButtonCommand = new AsyncCommand(() => new AnnounceClient().Dismiss(a.Id)) };
            tile.DismissButton.CommandParameter = a.Id;
            tile.DismissButton.AutomationId = "Dismiss " + a.Title;
            return tile;
        }

        static AsyncCommand Open(Advertisement a) => new AsyncCommand(() => a.Uri == null ? Task.CompletedTask : Launcher.OpenAsync(a.Uri));

        // Writes the ad's image to the cache when its type is one the announcement handler allows.
        static string ImageFile(Advertisement a)
        {
            if (a.Image == null || !new AnnounceHandler(a.GraphicFile, a.Id).AllowedTypes.Contains(a.ContentType)) return null;
            string path = Path.Combine(FileSystem.CacheDirectory, a.Id + "-" + Path.GetFileName(a.GraphicFile));
            File.WriteAllBytes(path, Convert.FromBase64String(a.Image));
            return path;
        }
    }
}

namespace RalreLia.Helpers
{
    public static class AdCarouselExtensions
    {
        public static bool HasOneOrMoreChildren(this StackLayout layout) => layout.Children.Count > 0;
    }

    public static class PublicMethods
    {
        // The carousel moves to the ad that is shown after a dismissal.
        public static void SyncCarouselIndex(StackLayout carousel, View shown)
        {
            if (RalreLia.Advertisements.AccountsAllViewModel.Current != null) RalreLia.Advertisements.AccountsAllViewModel.Current.AdPosition = Math.Max(0, carousel.Children.IndexOf(shown));
        }
    }

    public static class AppUpdater
    {
        public static void SetAdCarouselVisibility(bool visible) => RalreLia.Advertisements.AccountsAllViewModel.Current?.SetVisibility(visible);
    }
}
