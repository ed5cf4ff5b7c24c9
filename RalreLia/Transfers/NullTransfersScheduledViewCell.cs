/*
 * Defines a Xamarin.Forms ViewCell whose empty constructor sets no View content.
 */
using Xamarin.Forms;

namespace RalreLia.Transfers
{
    public class NullTransfersScheduledViewCell : ViewCell
    {
        public NullTransfersScheduledViewCell()
        {

        }
    }
}
