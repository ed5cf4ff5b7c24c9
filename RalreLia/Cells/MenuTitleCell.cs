/*
 * An empty ViewCell that both menu template selectors use for header rows.
 */
using Xamarin.Forms;

namespace RalreLia.Cells
{
    public class MenuTitleCell : ViewCell
    {
        public MenuTitleCell()
        {
        }
    }
}
