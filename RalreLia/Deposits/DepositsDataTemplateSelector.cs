/*
 * Picks the list cell template for each item: a DepositsModel gets a DepositsViewCell, and
 * anything else, null included, gets a NoDepositsViewCell.
 */
using Xamarin.Forms;
using RalreLia.Accounts.AccountTransactions;

namespace RalreLia.Deposits
{
    public class DepositsDataTemplateSelector : DataTemplateSelector
    {
        private readonly DataTemplate depositsDataTemplate;
        private readonly DataTemplate noDepositsDataTemplate;

        /// <summary>
        /// Both templates are built once per selector and the same instances are handed back on
        /// every call.
        /// </summary>
        public DepositsDataTemplateSelector()
        {
            this.depositsDataTemplate = new DataTemplate(typeof(DepositsViewCell));
            this.noDepositsDataTemplate = new DataTemplate(typeof(NoDepositsViewCell));
        }

        protected override DataTemplate OnSelectTemplate(object item, BindableObject container)
        {
            return item is DepositsModel ? this.depositsDataTemplate : this.noDepositsDataTemplate;
        }
    }
}
