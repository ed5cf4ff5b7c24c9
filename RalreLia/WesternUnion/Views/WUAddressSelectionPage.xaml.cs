/*
 * Lists addresses supplied by the caller and reports the one the user taps. The constructor binds
 * the collection and the title to XAML-declared controls. A tap raises AddressSelected with the
 * address id and a one-line address, then clears the selection.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using WU = Bank.Online.WesternUnion;

namespace RalreLia.WesternUnion.Views
{
    public partial class WUAddressSelectionPage : ContentPage
    {
        public event AddressSelectedEventHandler AddressSelected;

        protected virtual void OnAddressSelected(AddressSelectedEventArg e)
        {
            AddressSelected?.Invoke(this, e);
        }
        /// <summary>
        /// Items must be WU.Address, since the tap handler casts each tapped item to that type.
        /// </summary>
        public WUAddressSelectionPage(AddressesCollection addresses, string _title)
        {
            InitializeComponent();
            NavigationPageTitle.Text = _title;
            Btn_Back.IsVisible = true;
            AddressesList.ItemsSource = addresses;
        }

        protected async override void OnAppearing()
        {
            base.OnAppearing();
        }
        private void BuildPage()
        {
        }
        #region  Events
        /// <summary>
        /// Stops the refresh spinner immediately without reloading anything.
        /// </summary>
        private void ListView_Refreshing(object sender, System.EventArgs e)
        {
            ((ListView)sender).IsRefreshing = false;
        }

        private void ListView_ItemAppearing(object sender, ItemVisibilityEventArgs e)
        {
            if (e.Item == null)
                return;
        }

        private void ListView_ItemDisappearing(object sender, ItemVisibilityEventArgs e)
        {
            if (e.Item == null)
                return;
        }
        #endregion
        private void ListView_ItemTapped(object sender, ItemTappedEventArgs e)
        {
            var address = (WU.Address)e.Item;
            // Only the street and the city are followed by commas. For example, street 1 Main St,
            // city Springfield, state IL, country US and postal code 62701 give 1 Main St,
            // Springfield, IL US 62701.
            AddressSelected?.Invoke(new AddressPageCollection() { AddressId = address.AddressId, Address = $"{address.StreetAddress}, {address.City}, {address.State} {address.Country} {address.PostalCode}" });
            AddressesList.SelectedItem = null;
        }
    }
}
