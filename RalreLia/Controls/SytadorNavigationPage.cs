/*
 * Navigation page whose two constructors both run Init, so it starts with a transparent bar, white
 * bar text and its navigation bar hidden, with or without a root page.
 */
using Plugin.Fingerprint.Abstractions;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace RalreLia.Controls
{
    public class SytadorNavigationPage : NavigationPage
    {
        public SytadorNavigationPage(Page root):base(root)
        {
            Init();
        }
        
        public SytadorNavigationPage()
        {
            Init();
        }

        private void Init()
        {
            // Change the NavigationPage's bar background color

            BarBackgroundColor = Color.Transparent;
            SetHasNavigationBar(this, false);

            // Change the NavigationPage's bar text color
            BarTextColor = Color.White;
        }
    }
}
