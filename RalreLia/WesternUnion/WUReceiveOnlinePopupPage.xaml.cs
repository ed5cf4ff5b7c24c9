/*
 * Lists receive-online locations in a popup. Its button saves the selected WBankLocation as
 * SettingsManager's primary location, marks it selected in the second list, and closes the popup
 * even when nothing was selected.
 */
using Xamarin.Forms;
using Xamarin.CommunityToolkit.Extensions;
using RalreLia.Managers;
using Rg.Plugins.Popup.Pages;
using FFImageLoading.Forms;
using FFImageLoading.Svg.Forms;

namespace RalreLia.WesternUnion
{
    public partial class WUReceiveOnlinePopupPage : PopupPage
    {
        public WUReceiveOnlinePopupPage()
        {
            InitializeComponent();

            btnRcvOnline.Clicked += (sender, e) =>
            {
                var item = (WBankLocation)lvReceiveOnlineLocationsTemplate.SelectedItem;
                if (item != null)
                {
                    SettingsManager.WUPrimaryLocation = item;
                    lvReceiveOnlineLocations.SelectedItem = item;
                }
                Rg.Plugins.Popup.Services.PopupNavigation.Instance.PopAsync(true);
            };
        }

    }
}
