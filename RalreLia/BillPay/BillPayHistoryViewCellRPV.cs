/*
 * Declares an empty ViewCell subclass whose constructor adds no content or bindings.
 */
using Xamarin.Forms;

namespace RalreLia.BillPay
{
    public class BillPayHistoryViewCell : ViewCell
    {
        public BillPayHistoryViewCell()
        {
        }
    }
}
