// Stand-in for Syncfusion's TabItemCollection (My Rewards): the tab items a view model builds.
using System.Collections.ObjectModel;

namespace Syncfusion.XForms.TabView
{
    public class TabItemCollection : ObservableCollection<SfTabItem> { }
}
