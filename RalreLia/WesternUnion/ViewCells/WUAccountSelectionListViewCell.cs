/*
 * A Xamarin.Forms view cell with a constructor that sets up nothing.
 */
using Prism.Navigation;
using Xamarin.Forms;

namespace RalreLia.WesternUnion.ViewCells
{
    public class WUAccountSelectionListViewCell : ViewCell
    {
        public WUAccountSelectionListViewCell()
        {
        }
    }
}
