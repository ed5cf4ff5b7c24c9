/*
 * Defines an empty ViewCell subclass; its constructor sets no View or bindings.
 */
namespace RalreLia.WesternUnion.ViewCells
{
    using Xamarin.Forms;
    
    public class WUServiceTypeSelectionListViewCell : ViewCell
    {
        public WUServiceTypeSelectionListViewCell()
        {
        }
    }
}
