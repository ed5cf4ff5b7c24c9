/*
 * Group header cell for the deposits overview list; its constructor adds no content.
 */
using Xamarin.Forms;

namespace RalreLia.Deposits
{
    public class DepositsOverviewGroupHeaderCell : ViewCell
    {
        public DepositsOverviewGroupHeaderCell()
        {

        }
    }
}
