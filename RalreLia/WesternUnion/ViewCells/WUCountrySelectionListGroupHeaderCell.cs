/*
 * A Xamarin.Forms view cell with a constructor that sets up nothing.
 */
using Xamarin.Forms;

namespace RalreLia.WesternUnion.ViewCells
{
    public class WUCountrySelectionListGroupHeaderCell : ViewCell
    {
        public WUCountrySelectionListGroupHeaderCell()
        {
        }
    }
}
