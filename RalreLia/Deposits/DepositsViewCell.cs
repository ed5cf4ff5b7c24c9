/*
 * List cell that DepositsDataTemplateSelector picks for DepositsModel items; its constructor adds
 * no content.
 */
using Xamarin.Forms;
using Xamarin.CommunityToolkit.UI.Views;
using Xamarin.CommunityToolkit.Extensions;
using RalreLia.Accounts.AccountTransactions;

namespace RalreLia.Deposits
{
    public class DepositsViewCell : ViewCell
    {
        public DepositsViewCell()
        {
        }
    }
}
