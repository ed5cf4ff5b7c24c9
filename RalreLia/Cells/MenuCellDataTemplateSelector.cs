/*
 * Holds two cell templates that are built once in the constructor and never reassigned: items use
 * MenuSubTitleCell and headers use MenuTitleCell.
 */
using RalreLia.Mobile.Models.Menu;
using Xamarin.Forms;

namespace RalreLia.Cells
{
    public partial class MenuCellDataTemplateSelector : DataTemplateSelector
    {
        readonly DataTemplate menuItemTemplate;
        readonly DataTemplate menuHeaderTemplate;

        public MenuCellDataTemplateSelector()
        {
            this.menuItemTemplate = new DataTemplate(typeof(MenuSubTitleCell));
            this.menuHeaderTemplate = new DataTemplate(typeof(MenuTitleCell));
        }
    }
}
