/*
 * Holds the state for choosing a phone number: an observable PhoneNumbers list, a first item and
 * the selected number. Each setter only assigns its backing field, with no change notification.
 * The tap handler changes none of them.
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
    public class WUPhoneNumberSelectionViewModel : BaseWesternUnionViewModel
    {
        ObservableCollection<PhoneNumbers> phoneNumbereList;

        private PhoneNumbers firstItem;
        private PhoneNumbers selectedPhoneNumber;

        public ObservableCollection<PhoneNumbers> PhoneNumberList
        {
            get { return phoneNumbereList; }

            set
            {
                phoneNumbereList = value;
            }
        }

        /// <summary>
        /// Reads PhoneNumberList.Count on each call, so a list of two numbers gives 2. It throws
        /// NullReferenceException until PhoneNumberList has been set.
        /// </summary>
        public int NumberOfTransactions
        {
            get { return PhoneNumberList.Count; }
        }

        public PhoneNumbers FirstItem
        {
            get { return firstItem; }

            set
            {
                firstItem = value;
            }
        }

        public PhoneNumbers SelectedPhoneNumber
        {
            get { return selectedPhoneNumber; }
            set
            {
                selectedPhoneNumber = value;
            }
        }

        /// <summary>
        /// Empty body, so a tap leaves SelectedPhoneNumber as it was.
        /// </summary>
        public void TransferList_ItemTapped(object sender, ItemTappedEventArgs e)
        {

        }
    }
}
