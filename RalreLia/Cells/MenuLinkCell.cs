/*
 * An empty ViewCell that MenuCellDataTitleTemplateSelector uses for item rows.
 */
using Xamarin.CommunityToolkit.ObjectModel;
using Xamarin.Forms;

namespace RalreLia.Cells
{
    public class MenuLinkCell : ViewCell
    {
        public MenuLinkCell()
        {
        }
    }
}
