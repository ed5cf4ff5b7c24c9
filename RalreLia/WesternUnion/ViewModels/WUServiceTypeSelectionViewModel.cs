/*
 * Holds the state for choosing a service type: an observable ServiceTypes list and the selected
 * entry. Both setters only assign their fields, without change notification. The tap handler
 * leaves the selection unchanged.
 */
using System.Collections.ObjectModel;
using Xamarin.Forms;
using Prism.Navigation;
using RalreLia.Resources;
using RalreLia.WesternUnion.Models;
using RalreLia.Helpers;

namespace RalreLia.WesternUnion.ViewModels
{
    public class WUServiceTypeSelectionViewModel : BaseWesternUnionViewModel
    {
        
        ObservableCollection<ServiceTypes> _ServiceTypeList;
        

        private ServiceTypes selectedServiceType;

        public ObservableCollection<ServiceTypes> ServiceTypeList
        {
            get { return _ServiceTypeList; }
            set
            {
                    _ServiceTypeList = value;               
            }
        }

        public ServiceTypes SelectedServiceType
        {
            get { return selectedServiceType; }

            set
            {
                    selectedServiceType = value;
               
            }
        }
      
        /// <summary>
        /// Empty body: tapping an item does not set SelectedServiceType.
        /// </summary>
        public void TransferList_ItemTapped(object sender, ItemTappedEventArgs e)
        {

        }
    }
}
