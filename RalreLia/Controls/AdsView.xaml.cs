/*
 * Code-behind for an advertisement card. Its write-only properties push the title, text, link
 * label, link URL, and icon and dismiss-button visibility straight onto controls declared in the
 * XAML. They also set the link's command. The constructor attaches a tap handler to the dismiss
 * image, which plays a short bounce and logs the ad's identifier.
 */
using System;
using System.Diagnostics;
using Xamarin.CommunityToolkit.ObjectModel;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RalreLia.Controls
{

    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AdsView : ContentView
    {
        #region Public Properties

        public string AdTitle { set => lblAdTitle.Text = value; }
        public string AdText { set => lblAdText.Text = value; }
        public string LinkText { set => lnkAd.Text = value; }
        /// <summary>
        /// The URL becomes the link's CommandParameter, so whatever command LinkButtonCommand
        /// supplies receives it as its argument.
        /// </summary>
        public string LinkUrl { set => lnkAd.CommandParameter = value; }
        public bool AllowDismiss { set => imgHideAd.IsVisible = value; }
        public bool ShowIcon { set => imgAdIcon.IsVisible = value; }
        public AsyncCommand LinkButtonCommand { set => lnkAd.Command = value; }

        /// <summary>
        /// This is the only property with a getter, and the dismiss handler reads it for its log
        /// line.
        /// </summary>
        public string AdvertiseId { set; get; }
        #endregion

        #region Constructor
        public AdsView()
        {
            InitializeComponent();

            var dismissTapped = new TapGestureRecognizer();
            dismissTapped.Tapped += DismissTapped;

            imgHideAd.GestureRecognizers.Add(dismissTapped);

        } 
        #endregion

        #region Protected Methods

        protected override void OnPropertyChanged(string propertyName = null)
        {
            base.OnPropertyChanged(propertyName);
        }

        #endregion

        #region Event Methods
        private async void DismissTapped(object sender, EventArgs e)
        {
            if (sender is View myControl)
            {
                // The two awaited steps run in sequence: the view grows to 1.2 times its size over
                // 120 ms, then settles back to normal over 250 ms.
                await myControl.ScaleTo(1.2, 120, Easing.BounceOut);
                await myControl.ScaleTo(1, 250, Easing.BounceOut);
            }

            Debug.WriteLine($"Advertisement tapped is {AdvertiseId}");
        } 

        #endregion
    }

}
