/*
 * A ViewCell subclass with an empty constructor and no added content.
 */
using Xamarin.Forms;

namespace RalreLia.DebitCards.ViewCells
{
    public class DebitCardSelectionViewCell : ViewCell
    {
        public DebitCardSelectionViewCell()
        {
        }
    }
}
