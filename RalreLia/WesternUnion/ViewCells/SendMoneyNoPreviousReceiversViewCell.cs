/*
 * A Xamarin.Forms view cell whose constructor adds no content, bindings or state.
 */
using Prism.Navigation;
using Xamarin.Forms;

namespace RalreLia.WesternUnion.ViewCells
{
    public class SendMoneyNoPreviousReceiversViewCell : ViewCell
    {
        public SendMoneyNoPreviousReceiversViewCell()
        {
        }
    }
}
