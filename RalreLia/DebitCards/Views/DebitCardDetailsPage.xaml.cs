/*
 * Code-behind for a debit card details page: it builds the page from its markup and opens any URL
 * a clickable label reports in the device's browser.
 */
using System;
using RalreLia.CustomRenderers.Labels;
using RalreLia.DebitCards.ViewModels;
using Xamarin.Forms;

namespace RalreLia.DebitCards.Views
{
    public partial class DebitCardDetailsPage : ContentPage
    {
        public DebitCardDetailsPage()
        {
            this.InitializeComponent();
        }

        private void Label_Clicked(object sender, UrlClickEventArgs e)
        {
            Device.OpenUri(new Uri(e.Url));
        }
    }
}
