/*
 * Each time the page appears, it asks the shared Western Union service for the city list and
 * passes itself as the receiver. GetCites binds a successful reply to the list and stores it on
 * the service. OnApiGeneralError hides the loading indicator, and a try-again button repeats the
 * request. Tapping a city raises CitySelected with its id and name.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using WU = Bank.Online.WesternUnion;

namespace RalreLia.WesternUnion.Views
{
    public partial class WUCitySelectionPage : ContentPage, Services.IApiGeneralError<WU.DestinationRegionResponse>
    {
        public event CitySelectedEventHandler CitySelected;

        protected virtual void OnCitySelected(CitySelectedEventArg e)
        {
            CitySelected?.Invoke(this, e);
        }

        public WUCitySelectionPage(string _city, string _stateId)
        {
            InitializeComponent();
            string[] separator = { "/", " Region" };
            string stateId;
            if (_stateId != "N")
            {
                stateId = _stateId.Split(separator, StringSplitOptions.RemoveEmptyEntries)[1];
            }
            else
            {
                stateId = _stateId;
            }
            NavigationPageTitle.Text = _city;
            Btn_Back.IsVisible = true;
            // The tap handler is attached in code, once per page instance.
            CityList.ItemTapped += CityList_ItemTapped;
        }

        protected async override void OnAppearing()
        {            
            base.OnAppearing();            
            // This runs on every appearance, so returning to the page fetches the list again.
            await WU.WesternUnionService.Shared.GetCitiesList(this);
        }
        #region Interface parts
        internal void GetCites(Services.Api<WU.DestinationRegionResponse> message, WU.DestinationRegionResponse response)
        {
            // Only a SUCCESS reply changes anything; any other reply code leaves the list and the
            // stored response as they were.
            switch (response.ResponseMessage.ReplyCode)
            {
                case WU.WesternUnionReplyCode.SUCCESS:
                    // The shared service keeps the last successful region response.
                    WU.WesternUnionService.Shared.DestinationRegion = response;
                    CityList.ItemsSource = response.Cities;
                    break;
                default:
                    break;
            }
        }
        private void BuildPage()
        {
        }
        #endregion

        #region  Events
        private void ListView_Refreshing(object sender, EventArgs e)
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

        public void OnApiGeneralError(Services.Api<WU.DestinationRegionResponse> message, WU.DestinationRegionResponse response)
        {
            // Only the loading indicator is hidden; the list keeps whatever it showed before.
            conLoadingIndicator.IsVisible = false;
        }

        private async void TryAgain_Clicked(object sender, EventArgs e)
        {
            await WU.WesternUnionService.Shared.GetCitiesList(this);
        }
        private void CityList_ItemTapped(object sender, ItemTappedEventArgs e)
        {
            // Each tapped item is cast to WU.City, so the bound Cities collection must hold that
            // type.
            CitySelected?.Invoke(new CitiesCollection() { CityIdCo = ((WU.City)e.Item).CityIdCo, CityName = ((WU.City)e.Item).CityName });

            CityList.SelectedItem = null;
        }
        #endregion

    }
}
