/*
 * A Xamarin.Forms view cell whose constructor sets up no content or state.
 */
using RalreLia.Views;
using Xamarin.Forms;

namespace RalreLia.WesternUnion.ViewCells
{
    public class WUPhoneNumberSelectionListViewCell : ViewCell
    {
        public WUPhoneNumberSelectionListViewCell()
        {
        }
    }
}
