/*
 * Shows one tile advertisement whose write-only properties push each value straight onto a named
 * XAML control, such as the title, text, image source, link and ad id parameters, and the
 * visibility of the dismiss image and chevron. Link and dismiss commands are supplied from
 * outside. Dismiss_Tapped removes the tile from the StackLayout that holds it, directly or one
 * level up, chooses a sibling tile to sync the carousel to, and hides the carousel once no
 * children remain.
 */
using System;
using System.Linq;
using Prism.Navigation;
using RalreLia.Helpers;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Xamarin.CommunityToolkit.ObjectModel;
using RalreLia.Models.Advertisements;

namespace RalreLia.Advertisements
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TileAdsView : ContentView
    {
        public string AdTitle { set => TileTitle.Text = value; }
        public string AdText { set => TileText.Text = value; }
        public string LinkUrl { set => TileImage.CommandParameter = value; }
        public string ImageFile { set => TileImage.Source = value; }
        /// <summary>
        /// The ad id kept here is what Dismiss_Tapped compares with the sender's CommandParameter
        /// to leave out the tile being dismissed.
        /// </summary>
        public string AdvertiseId { set => BackingImage.CommandParameter = value; }
        public string DismissDate { set => BackingImage.ClassId = value; }
        public bool AllowDismiss { set => DismissImage.IsVisible = value; }
        public bool ShowChevron { set => TileChevron.IsVisible = value; }
        public AsyncCommand LinkButtonCommand { set { TileButton.Command = value; } }
        public AsyncCommand DismissButtonCommand { set { DismissButton.Command = value; } }
        public bool EmbeddedResource
        {
            set { GestureOccluder.IsVisible = value; }
        }

        public TileAdsView()
        {
            InitializeComponent();
        }

        protected override void OnPropertyChanged(string propertyName = null)
        {
            base.OnPropertyChanged(propertyName);
        }

        private void Dismiss_Tapped(object sender, EventArgs e)
        {
            if (this.Parent is StackLayout parent)
            {
                // The next tile is looked up before removal: the first child that is a TileAdsView
                // with a different ad id and an AccountsAllViewModel binding context whose
                // ShowAdvertisements is true, or null if there is none.
                var nextTile = parent.Children.FirstOrDefault(x => x is RalreLia.Advertisements.TileAdsView v && (v.BackingImage.CommandParameter as string) != ((ImageButton)sender).CommandParameter.ToString() && x.BindingContext is AccountsAllViewModel avm && avm.ShowAdvertisements);
                parent.Children.Remove(this);
                // Clearing the binding context detaches the removed tile from its view model.
                this.BindingContext = null;
                if (parent.HasOneOrMoreChildren())
                    PublicMethods.SyncCarouselIndex(parent, nextTile);
                else
                    AppUpdater.SetAdCarouselVisibility(false);
            }
            else if (this.Parent.Parent is StackLayout gparent)
            {
                // The same steps as above, for a tile wrapped in one extra layout inside the
                // StackLayout.
                var nextTile = gparent.Children.FirstOrDefault(x => x is RalreLia.Advertisements.TileAdsView v && (v.BackingImage.CommandParameter as string) != ((ImageButton)sender).CommandParameter.ToString() && x.BindingContext is AccountsAllViewModel avm && avm.ShowAdvertisements);
                gparent.Children.Remove(this);
                this.BindingContext = null;
                if (gparent.HasOneOrMoreChildren())
                    PublicMethods.SyncCarouselIndex(gparent, nextTile);
                else
                    AppUpdater.SetAdCarouselVisibility(false);
            }
        }
    }
}
