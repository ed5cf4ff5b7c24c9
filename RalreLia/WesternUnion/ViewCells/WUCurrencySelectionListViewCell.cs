/*
 * A Xamarin.Forms view cell with a constructor that sets up nothing.
 */
using RalreLia.Views;
using Xamarin.Forms;

namespace RalreLia.WesternUnion.ViewCells
{
    public class WUCurrencySelectionListViewCell : ViewCell
    {
        public WUCurrencySelectionListViewCell()
        {
        }
    }
}
