/*
 * Cell that DepositsDataTemplateSelector picks for any item that is not a DepositsModel; it adds
 * no content.
 */
using Xamarin.Forms;

namespace RalreLia.Deposits
{
    public class NoDepositsViewCell : ViewCell
    {
        public NoDepositsViewCell()
        {
        }
    }
}
