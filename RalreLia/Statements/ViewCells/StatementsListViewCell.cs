/*
 * ViewCell subclass whose constructor sets no View, so the cell shows nothing.
 */
using Xamarin.CommunityToolkit.UI.Views;
using Xamarin.Forms;

namespace RalreLia.Statements.ViewCells
{
    public class StatementsListViewCell : ViewCell
    {
        public StatementsListViewCell()
        {
        }
    }
}
