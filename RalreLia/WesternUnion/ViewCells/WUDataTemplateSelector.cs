/*
 * A Xamarin.Forms DataTemplateSelector that builds two templates once, in its constructor: one
 * that creates WUTransactionListViewCell and one that creates WUNoHistoryViewCell.
 */
using RalreLia.Views;
using Xamarin.Forms;

namespace RalreLia.WesternUnion.ViewCells
{
    public class WUDataTemplateSelector : DataTemplateSelector
    {
        /// <summary>
        /// Both templates are made once per selector and reused for every item.
        /// </summary>
        readonly DataTemplate historyDataTemplate;
        readonly DataTemplate noHistoryDataTemplate;

        public WUDataTemplateSelector()
        {
            this.historyDataTemplate = new DataTemplate(typeof(WUTransactionListViewCell));
            this.noHistoryDataTemplate = new DataTemplate(typeof(WUNoHistoryViewCell));
        }
    }
}
