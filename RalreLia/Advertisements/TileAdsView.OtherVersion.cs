/*
 * Write-only properties copy ad content into the tile's named controls as soon as each one is set.
 * Tapping the dismiss image marks the visit as dismissed and then dismisses the ad through
 * Commands.
 */
using Xamarin.Forms;
using Xamarin.CommunityToolkit.ObjectModel;

namespace RalreLia.Advertisements
{
    public partial class TileAdsView : ContentView
    {
        public string AdTitle { set => adtitle.Text = value; }
        public string AdText { set => adText.Text = value; }
        /// <summary>
        /// Builds a command that opens the URL in the browser; LinkButtonCommand writes the same
        /// field, so whichever setter runs last wins.
        /// </summary>
        public string LinkUrl { set => link = new AsyncCommand(async () => await Xamarin.Essentials.Browser.OpenAsync(value)); }
        public string ImageFile
        {
            set
            {
                tileimage.Source = ImageSource.FromFile(value);
            }
        }
        public string AdvertiseId { set => Commands.ConfigureAds(value); }
        public string DismissDate { set => Commands.ConfigureAds(value); }
        public bool AllowDismiss { set => imagedismiss.IsVisible = value; }
        public AsyncCommand LinkButtonCommand { set => link = value; }

        public TileAdsView()
        {
            InitializeComponent();
        }

        protected override void OnPropertyChanged(string propertyName = null)
        {
            base.OnPropertyChanged(propertyName);
        }

        void Dismiss_Tapped(object sender, System.EventArgs e)
        {
            // Set before DismissAd so the flag is already true while it runs.
            Commands.DismissVisit = true;
            Commands.DismissAd();
        }
    }
}
