// The branch and ATM search (missing from the first commit): a place, a type filter, the map's pins and the list nearest first.
using System.Collections.Specialized;
using RalreLia.Locations;
using Xamarin.Forms;
using Xamarin.Forms.Maps;

namespace RalreLia.Views.Locations
{
    public partial class LocationsPage : ContentPage
    {
        public LocationsPage() { InitializeComponent(); }

        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();
            if (BindingContext is LocationsViewModel vm) vm.Results.CollectionChanged += (s, e) => ShowPins(vm);
        }

        void ShowPins(LocationsViewModel vm)
        {
            LocationsMap.Pins.Clear();
            foreach (var row in vm.Results) LocationsMap.Pins.Add(new Pin { Type = PinType.Place, Label = row.Title, Address = row.Address, Position = row.Position });
        }

        async void Results_ItemTapped(object sender, ItemTappedEventArgs e)
        {
            if (!(e.Item is LocationsModel row) || !(BindingContext is LocationsViewModel vm)) return;
            vm.Selected = null;
            await vm.Open(row);
            await Navigation.PushAsync(new LocationDetailPage { BindingContext = vm });
        }
    }
}
