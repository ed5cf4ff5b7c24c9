/*
 * ViewCell subclass whose constructor sets no View, so the cell shows nothing.
 */
using Xamarin.Forms;

namespace RalreLia.Statements.ViewCells
{
    public class StatementsListGroupHeaderCell : ViewCell
    {
        public StatementsListGroupHeaderCell()
        {
        }
    }
}
