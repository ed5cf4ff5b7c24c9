/*
 * Declares a Xamarin.Forms ViewCell subclass for transactions whose constructor sets no View or
 * bindings.
 */
using Xamarin.Forms;
using System.Runtime.CompilerServices;

using RalreLia.CustomRenderers;
using Bank.Online.Task;

namespace RalreLia.Transactions
{
    public class TransactionViewCell : ViewCell
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public TransactionViewCell()
        {
        }
    }
}
