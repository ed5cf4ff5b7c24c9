/*
 * A list cell deriving from ViewCell that adds no content of its own: the constructor is empty and
 * the binding-context override only calls the base handler.
 */
using Bank;
using Bank.Accounts;
using Core;
using Enterprise.Client.Banking;
using Enterprise.Client.Payment;
using Enterprise.Client.Messenger;

using Essential.LogOutManager;

using Xamarin.Forms;

namespace RalreLia.CustomRenderers
{
    public class AccountBalanceCellTemplate : ViewCell
    {
        public AccountBalanceCellTemplate()
        {}

        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();
        }
    }
}
