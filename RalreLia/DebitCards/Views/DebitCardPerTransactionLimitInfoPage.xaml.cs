/*
 * Fills a dialog page's scroll area in code with a note on transaction limits, followed by a phone
 * row made of a plain label beside a tappable UrlLabel whose link is a tel: URI.
 */
using System;
using Xamarin.Forms;

using RalreLia.Controls;
using Bank.Online.DebitCard;
using Syncfusion.SfCalendar.XForms;
using RalreLia.CustomRenderers;
using static RalreLia.Constants;
using Bank.Core.SDCDPBanking;
using RalreLia.CustomRenderers.Labels;
using FFImageLoading.Forms;
using RalreLia.Helpers;

namespace RalreLia.DebitCards.Views
{
    public partial class DebitCardPerTransactionLimitInfoPage : SytadorDialogPage
    {
        public DebitCardPerTransactionLimitInfoPage()
        {
            BuildBodyPage();
        }

        private void BuildBodyPage()
        {
            // A horizontal row with 24 units of top padding; the UrlLabel font is scaled through
            // ScaleHelper.
            StackLayout stackLayout = new StackLayout()
            {
                Padding = new Thickness(0, 24, 0, 0),
                Orientation = StackOrientation.Horizontal,
                Children =
                {
                    new Label() { Text = "Tel: 1-800-555-0100", HorizontalTextAlignment = TextAlignment.Start},
                    new UrlLabel(ScaleHelper.ScaleFont(16), true)
                    {
                        Url = new Uri("tel: 18005550100").AbsoluteUri,
                        LinkColor = Color.FromRgb(150, 139, 33),
                        Formatted = true, // must set after setting LinkColor
                        ClickedUrl = async (sender, e) =>
                        {
                        }
                    }
                }
            };
            // Wraps the note and the phone row in a vertical stack with 20 units of top padding,
            // so the note sits above the row.
            StackLayout s = new StackLayout() { Padding = new Thickness(0, 20, 0, 0), Children = { new Label() { Text = "*Other accounts may have other limits. We recommend that you contact the bank directly to discuss transaction limits." }, stackLayout } };
            // The whole block is appended to the ContentPanel of scrollViewer, after whatever it
            // already holds.
            scrollViewer.ContentPanel.Children.Add(s);
        }
    }
}
