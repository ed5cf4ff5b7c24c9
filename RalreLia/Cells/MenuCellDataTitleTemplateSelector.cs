/*
 * Holds two cell templates that are built once in the constructor: items use MenuLinkCell, and
 * headers use MenuTitleCell, the same header cell as MenuCellDataTemplateSelector.
 */
using RalreLia.Mobile.Models.Menu;
using RalreLia.Models;
using Xamarin.Forms;

namespace RalreLia.Cells
{
    public partial class MenuCellDataTitleTemplateSelector : DataTemplateSelector
    {
        readonly DataTemplate menuItemTemplate;
        readonly DataTemplate menuHeaderTemplate;

        public MenuCellDataTitleTemplateSelector()
        {
            menuItemTemplate = new DataTemplate(typeof(MenuLinkCell));
            menuHeaderTemplate = new DataTemplate(typeof(MenuTitleCell));
        }
    }
}
