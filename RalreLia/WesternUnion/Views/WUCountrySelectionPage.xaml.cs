/*
 * Shows a country list under a caller-supplied title and reports the country the user taps, then
 * clears the list's selection. The constructor sets only the title and the back button, and
 * appearing does nothing beyond the base class.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using WU = Bank.Online.WesternUnion;

namespace RalreLia.WesternUnion.Views
{
    public partial class WUCountrySelectionPage : ContentPage
    {
        public event CountrySelectedEventHandler CountrySelected;

        protected virtual void OnCountrySelected(CountrySelectedEventArg e)
        {
            CountrySelected?.Invoke(this, e);
        }
        public WUCountrySelectionPage(string _country)
        {
            InitializeComponent();
            NavigationPageTitle.Text = _country;
            Btn_Back.IsVisible = true;
        }

        protected async override void OnAppearing()
        {
            base.OnAppearing();
        }
        private void BuildPage()
        {
        }
        #region  Events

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
        private void CountryList_ItemTapped(object sender, ItemTappedEventArgs e)
        {
            // Copies the country's id, its Description as the name, its two-letter ISO code and
            // its date-of-birth, occupation and receiver-ID-type flags. Subscribers get these
            // values without receiving the WU.Country object itself.
            CountrySelected?.Invoke(new CountriesCollection() { CountryIdCo = ((WU.Country)e.Item).CountryIdCo, CountryName = ((WU.Country)e.Item).Description, IsoCode2Digit = ((WU.Country)e.Item).IsoCode2Digit, PollForDOB = ((WU.Country)e.Item).PollForDOB, PollForOccupation = ((WU.Country)e.Item).PollForOccupation, RequireReceiverIDType = ((WU.Country)e.Item).RequireReceiverIDType });
            // Clearing the selection drops the highlight from the tapped row.
            CountryList.SelectedItem = null;
        }
    }
}
