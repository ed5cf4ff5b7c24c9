/*
 * Holds the state for choosing an address: an observable list of Addresses, a first item, the
 * selected address and one text string. Each value sits in a plain field. Every setter only
 * assigns that field and raises no change notification here. The tap handler leaves all of this
 * state unchanged.
 */
using System.Collections.ObjectModel;
using Xamarin.Forms;
using Prism.Navigation;
using RalreLia.Resources;
using RalreLia.WesternUnion.Models;
using RalreLia.Helpers;
using Bank.Online.WesternUnion;

namespace RalreLia.WesternUnion.ViewModels
{
    public class WUAddressSelectionViewModel : BaseWesternUnionViewModel
    {
        ObservableCollection<Addresses> addressList;

        private Addresses firstItem;
        private Addresses selectedAddress;
        private string sendReceiverAddressText;

        public ObservableCollection<Addresses> AddressList
        {
            get { return addressList; }
            
            set
            {               
                    addressList = value;
                
            }
        }
        /// <summary>
        /// Reads the count from AddressList each time it is called, so three addresses give 3. It
        /// throws NullReferenceException while no list has been assigned, because the field starts
        /// as null.
        /// </summary>
        public int NumberOfTransactions
        {
            get { return AddressList.Count; }
        }
        public Addresses FirstItem
        {
            get { return firstItem; } 
            
            set
            {
              
                    firstItem = value;
               
            }
        }
        public Addresses SelectedAddress
        {
            get { return selectedAddress; }
            set
            {
                
                    selectedAddress = value;
               
            }
        }

        public string SendReceiverAddressText
        {
            get { return sendReceiverAddressText; }
            
            set
            {
               
                    sendReceiverAddressText = value;
                
            }
        }

        
        /// <summary>
        /// Empty body: a tapped item does not change SelectedAddress or any other field.
        /// </summary>
        public void TransferList_ItemTapped(object sender, ItemTappedEventArgs e)
        {

        }

        
    }
}
