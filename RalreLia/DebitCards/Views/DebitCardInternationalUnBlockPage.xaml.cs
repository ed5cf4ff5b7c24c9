/*
 * A dialog page with a Clicked event that OnClicked raises to subscribers; the constructor runs
 * BuildBodyPage to fill the body.
 */
using Xamarin.Forms;

using RalreLia.Controls;
using Bank.Online.DebitCard;
using Syncfusion.SfCalendar.XForms;
using RalreLia.CustomRenderers;
using static RalreLia.Constants;
using Bank.Core.SDCDPBanking;
using FFImageLoading.Forms;

namespace RalreLia.DebitCards.Views
{
    public class DebitCardInternationalUnBlockPage : SytadorDialogPage
    {
        public event DebitCardInternationalUnBlockDelegate Clicked;

        protected virtual void OnClicked(DebitCardInternationalUnBlockEventArgs e)
        {
            // Copying the delegate to a local means an unsubscribe between the null check and the
            // call cannot make it null.
            var handler = Clicked;
            if (handler != null) 
                handler(this, e);
        }

        public DebitCardInternationalUnBlockPage()
        {
            BuildBodyPage();
        }

        private void BuildBodyPage()
        {
        }
    }
}
