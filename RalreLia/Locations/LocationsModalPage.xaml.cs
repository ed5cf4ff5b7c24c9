/*
 * Code-behind for a modal page that shows locations on a custom map and in a grouped list, with a
 * search bar and a "nearby" toggle. When Messaging and its Responses are both non-null, the
 * constructor runs LocationList once to set up the search bar, map and list events. The search,
 * focus and tap handlers read and write filter and display state on the LocationsViewModel taken
 * from BindingContext, and most of them cast it directly, so it must already be set.
 * GetLocationDetailData opens a detail modal for a response. Tapping a collapsed group header
 * fetches more locations for that group before the header flips its expanded state.
 */
using System; using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Bank.Online.Org;
using RalreLia.Helpers;
using RalreLia.Services;
using Xamarin.Forms;
using Xamarin.Forms.Maps;

using Settings = RalreLia.Helpers.Settings;

namespace RalreLia.Locations
{
    public partial class LocationsModalPage : ContentPage
    {
        #region Properties
        /// <summary>
        /// Set at the end of LocationList so later calls return early and DisplayLocationData does
        /// not attach the list handlers a second time.
        /// </summary>
        bool firstLoad = false;
        /// <summary>
        /// Assigned in LocationList by looking up the element named "CSTMap", and null before then.
        /// </summary>
        SytadorCustomMap customMap { get; set; }
        #endregion
        #region Constructor
        public LocationsModalPage()
        {
            InitializeComponent();
            // With no responses, LocationList never runs, so the map, search bar and list handlers
            // stay unset. The message argument is passed as null because LocationList does not
            // read it.
            if ((Messaging == null) || Messaging.Responses == null) return;
            LocationList(null, Messaging.Responses);
        }
        #endregion
        #region Methods

        /// <summary>
        /// Pops the top modal of the application's main page, not this page's own navigation stack.
        /// </summary>
        private async void Toolbar_Clicked(object sender, System.EventArgs e)
        {
            await App.Current.MainPage.Navigation.PopModalAsync();
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();

        }
        protected override void OnDisappearing()
        {
            base.OnDisappearing();
        }
        /// <summary>
        /// Neither argument is read; the page's own controls and BindingContext drive the setup.
        /// ResetSeachBar needs a LocationsViewModel binding context and an "stNameLabel" element in
        /// the search bar's parent.
        /// </summary>
        internal void LocationList(RalreLia.Services.Api<LocationSearchResponse> message, LocationSearchResponse response)
        {
            if (firstLoad)
            {
                return;
            }
            ResetSeachBar(PlazesMapSearchView);
            customMap = this.FindByName<SytadorCustomMap>("CSTMap");
            customMap.Pins.Clear();
            LoadPinsIntoMap(customMap);

            // Runs before BeginRefresh so the Refreshing handler is attached before the refresh
            // raises it.
            this.DisplayLocationData();

            LocationItem_ListView.BeginRefresh();
            // Set only after every step succeeds, so a call that throws part way lets the next
            // call try again.
            firstLoad = true;
        }
        private void DisplayLocationData()
        {
            LocationItem_ListView.ItemAppearing += ListView_ItemAppearing;
            LocationItem_ListView.ItemDisappearing += ListView_ItemDisappearing;
            LocationItem_ListView.Refreshing += ListView_Refreshing;
            LocationItem_ListView.ItemTapped += async (sender, e) =>
           {
               // Taps on anything other than a CSTDataModel item are ignored.
               if (!(e.Item is CSTDataModel itemSelected))
                   return;

               //remove pins from map
               {
                   await AddRemovePins();
               }

           };
        }
        private void ListView_ItemAppearing(object sender, ItemVisibilityEventArgs e)
        {

        }

        private void ListView_ItemDisappearing(object sender, ItemVisibilityEventArgs e)
        {
        }

        private void ListView_Refreshing(object sender, EventArgs e)
        {

        }

        internal void GetLocationDetailData(RalreLia.Services.Api<LocationResponse> message, LocationResponse response)
        {
            // A null response does nothing; no page is pushed.
            if (response != null)
            {
                LocationsModel listItemSelected = new LocationsModel();

                // BindingContext must be null or a LocationsViewModel, because this direct cast
                // throws on any other type. When it is null, a fresh view model is built and
                // shared with the detail page.
                var vm = (RalreLia.Locations.LocationsViewModel)BindingContext;
                if (vm == null)
                {
                    vm = new RalreLia.Locations.LocationsViewModel();
                }
                LocationsDetailModalPage p = new LocationsDetailModalPage(listItemSelected, response, vm);
                p.parent = this;
                p.BindingContext = vm;

                // When the main page is a NavigationPage showing a NavMenuDrawer, the modal goes
                // on the drawer's Detail navigation; otherwise it goes on this page's. The push is
                // not awaited.
                if (App.Current.MainPage is NavigationPage nav && nav.CurrentPage is NavMenuDrawer drawer)
                {
                    drawer.Detail.Navigation.PushModalAsync(p);
                }
                else
                {
                    Navigation.PushModalAsync(p);
                }
            }
        }
        private void UseLocation_BlockingClicked(object sender, EventArgs e)
        {
        }

        void LoadPinsIntoMap(SytadorCustomMap map)
        {
        }
        private void SearchBar_SearchButtonPressed(object sender, EventArgs e)
        {
            var vm = (LocationsViewModel)BindingContext;


            var searchBar = (SearchBar)sender;

            vm.IsFiltered = true;
            vm.FilterText = searchBar.Text;
            vm.Keyword = searchBar.Text;

            // A keyword that passes IsGerund marks the search as having no valid result and clears
            // the filter text while keeping Keyword.
            if (vm.Keyword.IsGerund())
            {
                vm.ValidSearchResultFound = false;
                vm.FilterText = "";
                return;
            }
        }

        void ResetSeachBar(SearchBar searchBar)
        {
            var displayName = Singleton.GeoCodeReverseLocationLookup?.Thoroughfare ?? Helpers.Settings.UDID;
            searchBar.Placeholder = $"I'm near {displayName}";
            var stLabel = (Label)searchBar.Parent.FindByName("stNameLabel");
            stLabel.Text = displayName;
            var vmParent = (LocationsViewModel)BindingContext;
            // Uses the same colour rule as Nearby_Tapped so the border matches
            // ShowNearbyBorderView after a reset.
            if (vmParent.ShowNearbyBorderView)
            {
                BorderNearby.Stroke = (Color)Application.Current.Resources["Azure"];
                baselineLayout.BackgroundColor = (Color)Application.Current.Resources["Azure"];
            }
            else
            {
                BorderNearby.Stroke = (Color)Application.Current.Resources["VeryLightGray"];
                baselineLayout.BackgroundColor = (Color)Application.Current.Resources["VeryLightGray"];
            }
            searchBar.IsEnabled = true;
        }

        void SearchBar_Focused(object sender, FocusEventArgs e)
        {
            // Clears the filter only when a results group exists and is empty. A null group
            // compares as null, not 0, so it is left alone.
            if (BindingContext is LocationsViewModel vm && vm.SearchResultsGroup?.Count == 0)
            {
                vm.FilterText = "";
            }
        }

        private void SearchBar_Unfocused(object sender, FocusEventArgs e)
        {
            // Leaving the search bar restores the placeholder and label, then drops the search
            // view and its filter.
            ResetSeachBar((SearchBar)sender);
            if (BindingContext is LocationsViewModel vm)
            {
                vm.IsSearchBarView = false;
                vm.ValidSearchResultFound = false;
                vm.FilterText = "";
            }
        }
        private void Nearby_Tapped(object sender, EventArgs e)
        {

            var vmParent = (LocationsViewModel)BindingContext;
            // Toggles first, then paints Azure when the nearby view is on and VeryLightGray when
            // it is off.
            vmParent.ShowNearbyBorderView = !vmParent.ShowNearbyBorderView;
            if (vmParent.ShowNearbyBorderView)
            {
                BorderNearby.Stroke = (Color)Application.Current.Resources["Azure"];
                baselineLayout.BackgroundColor = (Color)Application.Current.Resources["Azure"];
            }
            else
            {
                BorderNearby.Stroke = (Color)Application.Current.Resources["VeryLightGray"];
                baselineLayout.BackgroundColor = (Color)Application.Current.Resources["VeryLightGray"];
            }

        }
        private void SelectedLocation_Tapped(object sender, EventArgs e)
        {
            var vm = (LocationsViewModel)BindingContext;

            // Scrolls with animation so the selected location sits at the top of the list.
            LocationItem_ListView.ScrollTo(vm.SelectedLocationInfo, ScrollToPosition.Start, true);
        }

        private async void GroupHeader_Tapped(object senderx, EventArgs ex)
        {
            if (BindingContext is LocationsViewModel vm)
            {
                // The sender must be a Label bound to a SearchResults group.
                var grouping = (SearchResults)((Label)senderx).BindingContext;

                // Only a collapsed group triggers a fetch; collapsing just flips the flag below.
                if (!grouping.IsExpanded)
                {
                    vm.IsBusy = true;
                    var first = true;
                    async Task MakeApiCall()
                    {
                        if (first)
                        {
                            first = false;

                            Api api;

                            api = new Api
                            {
                                ApiTarget = Api.ApiTargets.BofA,
                                ResourceType = APIResource.Location,
                                RequestParams = System.Linq.Enumerable.Repeat("location", 1),
                                RequestQueryStringParams = System.Linq.Enumerable.Repeat(new KeyValuePair<string, string>("limit", "10"), 1),
                                RequestBody = grouping
                            };
                            // Invariant culture keeps the decimal point, so a latitude of 40.5 is
                            // sent as "40.5" rather than "40,5". The request ends up with
                            // limit=10, latitude and longitude.
                            api.RequestQueryStringParams = api.RequestQueryStringParams.Append(new KeyValuePair<string, string>("latitude", grouping.LocationLatitude.ToString(System.Globalization.CultureInfo.InvariantCulture))).Append(new KeyValuePair<string, string>("longitude", grouping.LocationLongitude.ToString(System.Globalization.CultureInfo.InvariantCulture)));

                            var (_, response) = await api.TryRunAsync<RalreLia.Loans.Services.AttachmentHistoryResponse>();

                            if (response?.IsSuccessResponse == true)
                            {
                                if (response.LocationList.Any())
                                {
                                    // Each new item copies the group's Expand, IsExpanded and
                                    // SearchResultsGroup. IsExpanded is still false here, because
                                    // the fetch happens only while the group is collapsed.
                                    _ = await vm.LocationSearch.AddMore(response.LocationList.Select(x => { x.Expand = grouping.Expand; x.IsExpanded = grouping.IsExpanded; x.SearchResultsGroup=grouping.SearchResultsGroup; return x; }));
                                }
                            }
                        }
                    }

                    // The request runs on a thread-pool task, and IsBusy is cleared only after
                    // that task finishes.
                    await Task.Run(MakeApiCall);

                    vm.IsBusy = false;
                }

                // Flipped after any fetch, so a collapsed group becomes expanded once its extra
                // items have been added.
                grouping.IsExpanded = !grouping.IsExpanded;
            }
        }
        #endregion
    }
}
