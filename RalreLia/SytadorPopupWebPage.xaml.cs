/*
 * Shows a popup page with a title and a web view that loads the given address. An optional Done
 * button can be revealed, and the back and close handlers both pop the topmost popup with
 * animation.
 */
using Rg.Plugins.Popup.Pages;
using FFImageLoading.Forms;
using Xamarin.Essentials;
using Essential.Interfaces;
using System;
using Xamarin.Forms;
using FFImageLoading.Svg.Forms;
using Markdig;
using Syncfusion.XForms.Buttons;
using Xamarin.CommunityToolkit.UI.Views;
using RalreLia.Managers;

namespace RalreLia
{
    public partial class SytadorPopupWebPage : PopupPage
    {
        public SytadorPopupWebPage(string sTitle, string sURL, bool bDoneButton = false)
        {
            InitializeComponent();

            lblTitle.Text = sTitle;
            wvDisclosures.Source = sURL;

            // The Done button keeps whatever visibility InitializeComponent gave it unless the
            // caller passes true, so passing false does not hide it.
            if (bDoneButton == true)
            {
                btnDone.IsVisible = true;
            }
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();
        }

        async void GoBackButton_Clicked(System.Object sender, System.EventArgs e) => await Rg.Plugins.Popup.Services.PopupNavigation.Instance.PopAsync(true);

        async void OnCloseButtonTapped(System.Object sender, System.EventArgs e) => await Rg.Plugins.Popup.Services.PopupNavigation.Instance.PopAsync(true);

    }
}
