/*
 * A ViewCell subclass with only an empty constructor, adding nothing to the base cell.
 */
using Prism.Events;
using Prism.Navigation;
using Xamarin.Forms;
using Xamarin.CommunityToolkit.ObjectModel;

namespace RalreLia.Cells
{
    public class MultiLineMenuLinkCell : ViewCell
    {
        public MultiLineMenuLinkCell()
        {
        }
    }
}
