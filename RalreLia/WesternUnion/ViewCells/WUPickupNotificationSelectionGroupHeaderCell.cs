/*
 * A Xamarin.Forms view cell whose constructor sets up no content or state.
 */
using Xamarin.Forms;

namespace RalreLia.WesternUnion.ViewCells
{
    public class WUPickupNotificationSelectionGroupHeaderCell : ViewCell
    {
        public WUPickupNotificationSelectionGroupHeaderCell()
        {
           
        }
    }
}
