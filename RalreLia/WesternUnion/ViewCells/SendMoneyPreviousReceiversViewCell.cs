/*
 * A Xamarin.Forms view cell; its constructor adds no content, bindings or state.
 */
using Prism.Navigation;
using Xamarin.Forms;

namespace RalreLia.WesternUnion.ViewCells
{
    public class SendMoneyPreviousReceiversViewCell : ViewCell
    {
        public SendMoneyPreviousReceiversViewCell()
        {
        }
    }
}
