/*
 * An empty ViewCell that MenuCellDataTemplateSelector uses for menu item rows.
 */
using Prism.Events;

using Xamarin.Forms;

namespace RalreLia.Cells
{
    public class MenuSubTitleCell : ViewCell
    {
        public MenuSubTitleCell()
        {
        }
    }
}
