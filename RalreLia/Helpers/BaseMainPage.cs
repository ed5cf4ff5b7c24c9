/*
 * Base for main pages. The constructor seeds the shimmer placeholder data. SetContent calls
 * MessagingCenter.Unsubscribe for this page before it swaps in the new content.
 */
using Syncfusion.XForms.Buttons;
using System.Collections.Generic;
using Xamarin.Forms;

namespace RalreLia.Helpers
{
    public partial class BaseMainPage : BaseTopLevelPage
    {
        public NavigationMenu NavMenu { set; get; }

        public BaseMainPage()
        {
            InitShimmer();
        }

        protected void InitShimmer()
        {
            // One placeholder entry, keyed "HomePg18", with MaxRows 1 and MaxTimesForRepeat 7; the
            // Shimmer dictionary starts out empty.
            shimmerdata = new ShimmerHomeEntity[] {
          
            //HomePg18
            new ShimmerHomeEntity() { TadsText = "HomePg18", MaxRows = 1, MaxTimesForRepeat = 7 }
        };
            shimmerDict = new Dictionary<string, Shimmer>();
        }

        protected void SetContent(View view)
        {
            MessagingCenter.Unsubscribe<BaseMainPage, bool>(this, null);
            Content = view;
        }
    }
}
