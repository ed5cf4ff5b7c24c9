/*
 * Defines a Xamarin.Forms ViewCell whose constructor builds no view content.
 */
using Xamarin.Forms;

namespace RalreLia.Transfers
{
    public class NullTransfersHistoryViewCell : ViewCell
    {
        public NullTransfersHistoryViewCell()
        {
        }
    }
}
