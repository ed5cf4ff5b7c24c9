/*
 * A list cell whose empty constructor adds nothing to ViewCell.
 */
using RalreLia.SendMoney.Models;
using Xamarin.Forms;

namespace RalreLia.SendMoney.Views
{
    public class P2PAccountCell : ViewCell
    {
        public P2PAccountCell()
        {
        }
    }
}
