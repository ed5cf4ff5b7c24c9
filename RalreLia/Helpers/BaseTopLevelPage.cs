/*
 * Base for top-level pages: sets the background image, and on each appearance awaits the
 * token-expiry check before the base appearing logic runs.
 */
using System;
using Xamarin.Forms;

namespace RalreLia.Helpers
{
    public class BaseTopLevelPage : ContentPage
    {
        public BaseTopLevelPage() : base()
        {

            BackgroundImageSource = "Resources/background_new.png";
        }
        protected async override void OnAppearing()
        {
            await Services.PageEventsManager.CheckTokenIfExpired();
            base.OnAppearing();
        }
    }
}
