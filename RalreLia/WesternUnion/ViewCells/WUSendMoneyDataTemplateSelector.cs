/*
 * Chooses a cell template per list item: a null item gets the service-type selection cell, and any
 * other item gets the receiver-history cell. Both templates are built once in the constructor and
 * reused for every item.
 */
using Xamarin.Forms;


namespace RalreLia.WesternUnion.ViewCells
{
    public partial class WUSendMoneyDataTemplateSelector : DataTemplateSelector
    {
        readonly DataTemplate receiverHistoryDataTemplate;
        readonly DataTemplate noReceiverHistoryDataTemplate;

        public WUSendMoneyDataTemplateSelector()
        {
            this.receiverHistoryDataTemplate = new DataTemplate(typeof(WUSendReceiveHistoryViewCell));
            this.noReceiverHistoryDataTemplate = new DataTemplate(typeof(WUServiceTypeSelectionListViewCell));
        }
            protected override DataTemplate OnSelectTemplate(object item, BindableObject container) => item == null ? noReceiverHistoryDataTemplate : receiverHistoryDataTemplate;
    }
}
