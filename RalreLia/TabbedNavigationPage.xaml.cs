/*
 * A tabbed page that adds no behavior of its own to Xamarin.Forms TabbedPage.
 */
using Enterprise.Portable.Models;
using Prism.Navigation;
using Xamarin.Forms;

namespace RalreLia
{
    public class TabbedNavigationPage : TabbedPage
    {
        public TabbedNavigationPage()
        {
        }

        protected override void OnCurrentPageChanged()
        {
            // The base call raises the CurrentPageChanged event.
            base.OnCurrentPageChanged();
        }
    }
}
