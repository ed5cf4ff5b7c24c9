// The missing LocationsViewModel and the locations client (search near a place, filter by type, details, call and directions through the device).
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using Bank.Online.Org;
using Enterprise.Serialization;
using Enterprise.ServiceModel;
using Prism.Commands;
using Prism.Navigation;
using RalreLia.Services;
using RalreLia.ViewModels;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace RalreLia.Locations
{
    // A search near a place (a city, zip or street the bank knows), for one type of location or all.
    [DataRoot("search")]
    public class LocationQuery
    {
        [DataAttribute("near", DataSetType.Common)] public string Near { get; set; }
        [DataAttribute("type", DataSetType.Common)] public string Type { get; set; }
    }

    internal class LocationsClient : ApiClientBase
    {
        public LocationsClient(Page caller = null) : base(caller) { }

        public async Task Search(LocationQuery query, ApiCallback<LocationSearchResponse> success) => Done(await Call<LocationSearchResponse>(System.Net.Http.HttpMethod.Post, "rest/locations/search", query, true, true), success);

        public async Task Detail(int number, ApiCallback<LocationResponse> success) => Done(await Call<LocationResponse>(System.Net.Http.HttpMethod.Get, "rest/locations/" + number, null, true, true), success);

        static void Done<T>(Api<T> message, ApiCallback<T> success) where T : IAck, new()
        {
            if (message.Response is Ack { Success: true }) success(message, message.Response);
        }
    }

    // A found location as the list, the map and the details show it.
    public class LocationsModel
    {
        public LocationsModel(Location l)
        {
            Location = l;
            var a = l.Address;
            Address = a?.Street;
            CityStateZip = a == null ? null : a.City + ", " + a.State + " " + a.PostalCode;
            Phone = l.PhoneNumbers?.FirstOrDefault()?.Number;
            Hours = l.Lobby == null || l.Lobby.Count == 0 ? null : string.Join("; ", l.Lobby.Select(h => h.FormattedHours));
            Distance = l.Distance == null ? null : l.Distance.Value.ToString("0.0", CultureInfo.InvariantCulture) + " mi";
            Position = a?.Coordinates == null ? default : new Xamarin.Forms.Maps.Position((double)a.Coordinates.Latitude, (double)a.Coordinates.Longitude);
        }

        public Location Location { get; }
        public string Title => Location.Name;
        public string Kind => Location.Type?.Name == "atm" ? "ATM" : "Branch";
        public string Address { get; }
        public string CityStateZip { get; }
        public string Phone { get; }
        public string Hours { get; }
        public string Distance { get; }
        public string Summary => Distance + " · " + Kind + " · " + Address + ", " + CityStateZip;
        public Xamarin.Forms.Maps.Position Position { get; }
    }

    public class LocationsViewModel : ViewModelBase
    {
        string keyword, message, type;
        LocationsModel selected;

        public LocationsViewModel(INavigationService navigationService) : base(navigationService)
        {
            Title = "Locations";
            SearchCommand = new DelegateCommand(() => Search());
            FilterCommand = new DelegateCommand<string>(t => { type = t == "All" ? null : t; Search(); });
            CallCommand = new DelegateCommand(() => { if (!string.IsNullOrEmpty(Selected?.Phone)) PhoneDialer.Open(Selected.Phone); });
            DirectionsCommand = new DelegateCommand(async () => { if (Selected != null) await Map.OpenAsync(Selected.Position.Latitude, Selected.Position.Longitude, new MapLaunchOptions { Name = Selected.Title, NavigationMode = Xamarin.Essentials.NavigationMode.Driving }); });
        }

        public string Keyword { get => keyword; set => SetProperty(ref keyword, value); }
        public string Message { get => message; set => SetProperty(ref message, value); }
        public string Type => type;
        public ObservableCollection<LocationsModel> Results { get; } = new ObservableCollection<LocationsModel>();
        public LocationsModel Selected { get => selected; set => SetProperty(ref selected, value); }
        public DelegateCommand SearchCommand { get; }
        public DelegateCommand<string> FilterCommand { get; }
        public DelegateCommand CallCommand { get; }
        public DelegateCommand DirectionsCommand { get; }

        // Asks the bank for the locations near the place, nearest first; none found says so.
        public Task Search()
        {
            if (string.IsNullOrWhiteSpace(Keyword)) { Message = "Enter a city, zip code or street."; return Task.CompletedTask; }
            return new LocationsClient().Search(new LocationQuery { Near = Keyword.Trim(), Type = type }, (m, r) =>
            {
                Results.Clear();
                foreach (var l in r.Locations ?? new List<Location>()) Results.Add(new LocationsModel(l));
                Message = Results.Count == 0 ? "No " + (type == "atm" ? "ATMs" : type == "branch" ? "branches" : "locations") + " found near " + Keyword.Trim() + "." : r.FormattedAddress;
            });
        }

        // Opens the location's details (address, hours, phone) as the bank gives them.
        public Task Open(LocationsModel row) => new LocationsClient().Detail(row.Location.Number, (m, r) => Selected = new LocationsModel(r.Location));
    }
}
