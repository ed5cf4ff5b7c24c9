// A branch or ATM's details (missing from the first commit): address, hours, phone, its pin; calling and directions go to the device.
using RalreLia.Locations;
using Xamarin.Forms;
using Xamarin.Forms.Maps;

namespace RalreLia.Views.Locations
{
    public partial class LocationDetailPage : ContentPage
    {
        public LocationDetailPage() { InitializeComponent(); }

        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();
            if (BindingContext is LocationsViewModel vm)
                vm.PropertyChanged += (s, e) => { if (e.PropertyName == nameof(vm.Selected)) ShowPin(vm.Selected); };
            ShowPin((BindingContext as LocationsViewModel)?.Selected);
        }

        void ShowPin(LocationsModel row)
        {
            DetailMap.Pins.Clear();
            if (row != null) DetailMap.Pins.Add(new Pin { Type = PinType.Place, Label = row.Title, Address = row.Address, Position = row.Position });
        }
    }
}
