// Stand-in for Xamarin.Forms.Maps written for this project: map view, pins, positions, spans and distances.
using System;
using System.Collections.ObjectModel;

namespace Xamarin.Forms.Maps
{
    public struct Position : IEquatable<Position>
    {
        public Position(double latitude, double longitude)
        {
            Latitude = Math.Min(Math.Max(latitude, -90.0), 90.0);
            Longitude = Math.Min(Math.Max(longitude, -180.0), 180.0);
        }
        public double Latitude { get; }
        public double Longitude { get; }
        public bool Equals(Position other) => Latitude == other.Latitude && Longitude == other.Longitude;
        public override bool Equals(object obj) => obj is Position p && Equals(p);
        public override int GetHashCode() => HashCode.Combine(Latitude, Longitude);
        public static bool operator ==(Position a, Position b) => a.Equals(b);
        public static bool operator !=(Position a, Position b) => !a.Equals(b);
    }

    public struct Distance
    {
        const double MetersPerMile = 1609.344, MetersPerKilometer = 1000.0;
        public Distance(double meters) { Meters = meters; }
        public double Meters { get; }
        public double Miles => Meters / MetersPerMile;
        public double Kilometers => Meters / MetersPerKilometer;
        public static Distance FromMeters(double meters) => new Distance(meters);
        public static Distance FromMiles(double miles) => new Distance(miles * MetersPerMile);
        public static Distance FromKilometers(double kilometers) => new Distance(kilometers * MetersPerKilometer);
        public static Distance BetweenPositions(Position a, Position b)
        {
            double R = 6371000, dLat = Rad(b.Latitude - a.Latitude), dLon = Rad(b.Longitude - a.Longitude);
            double h = Math.Sin(dLat / 2) * Math.Sin(dLat / 2) + Math.Cos(Rad(a.Latitude)) * Math.Cos(Rad(b.Latitude)) * Math.Sin(dLon / 2) * Math.Sin(dLon / 2);
            return new Distance(2 * R * Math.Asin(Math.Sqrt(h)));
        }
        static double Rad(double d) => d * Math.PI / 180;
    }

    public sealed class MapSpan
    {
        const double EarthCircumferenceKm = 40075.016686;
        public MapSpan(Position center, double latitudeDegrees, double longitudeDegrees)
        {
            Center = center;
            LatitudeDegrees = Math.Min(Math.Max(latitudeDegrees, 8.99922832e-6), 90.0);
            LongitudeDegrees = Math.Min(Math.Max(longitudeDegrees, 8.99922832e-6), 180.0);
        }
        public Position Center { get; }
        public double LatitudeDegrees { get; }
        public double LongitudeDegrees { get; }
        public Distance Radius => Distance.FromKilometers(Math.Min(LatitudeDegrees, LongitudeDegrees) / 360 * EarthCircumferenceKm / 2);
        public static MapSpan FromCenterAndRadius(Position center, Distance radius)
        {
            var degrees = radius.Kilometers * 2 / EarthCircumferenceKm * 360;
            return new MapSpan(center, degrees, degrees / Math.Max(0.01, Math.Cos(center.Latitude * Math.PI / 180)));
        }
        public MapSpan WithZoom(double zoomFactor) => new MapSpan(Center, LatitudeDegrees / zoomFactor, LongitudeDegrees / zoomFactor);
    }

    public enum PinType { Generic, Place, SavedPin, SearchResult }
    public enum MapType { Street, Satellite, Hybrid }

    public class PinClickedEventArgs : EventArgs { public bool HideInfoWindow { get; set; } }

    public class Pin : Element
    {
        public static readonly BindableProperty TypeProperty = BindableProperty.Create(nameof(Type), typeof(PinType), typeof(Pin), default(PinType));
        public static readonly BindableProperty PositionProperty = BindableProperty.Create(nameof(Position), typeof(Position), typeof(Pin), default(Position));
        public static readonly BindableProperty AddressProperty = BindableProperty.Create(nameof(Address), typeof(string), typeof(Pin), string.Empty);
        public static readonly BindableProperty LabelProperty = BindableProperty.Create(nameof(Label), typeof(string), typeof(Pin), default(string));
        public event EventHandler<PinClickedEventArgs> MarkerClicked;
        public event EventHandler<PinClickedEventArgs> InfoWindowClicked;
        [Obsolete] public event EventHandler Clicked;
        public PinType Type { get => (PinType)GetValue(TypeProperty); set => SetValue(TypeProperty, value); }
        public Position Position { get => (Position)GetValue(PositionProperty); set => SetValue(PositionProperty, value); }
        public string Address { get => (string)GetValue(AddressProperty); set => SetValue(AddressProperty, value); }
        public string Label { get => (string)GetValue(LabelProperty); set => SetValue(LabelProperty, value); }
        public object MarkerId { get; set; }
        /// <summary>What tapping the pin's marker does.</summary>
        public bool SendMarkerClick()
        {
            var args = new PinClickedEventArgs();
            MarkerClicked?.Invoke(this, args);
            Clicked?.Invoke(this, EventArgs.Empty);
            return args.HideInfoWindow;
        }
        public bool SendInfoWindowClick() { var args = new PinClickedEventArgs(); InfoWindowClicked?.Invoke(this, args); return args.HideInfoWindow; }
    }

    public class MapClickedEventArgs : EventArgs
    {
        public MapClickedEventArgs(Position position) { Position = position; }
        public Position Position { get; }
    }

    public class Map : View
    {
        public static readonly BindableProperty MapTypeProperty = BindableProperty.Create(nameof(MapType), typeof(MapType), typeof(Map), default(MapType));
        public static readonly BindableProperty IsShowingUserProperty = BindableProperty.Create(nameof(IsShowingUser), typeof(bool), typeof(Map), false);
        public static readonly BindableProperty HasScrollEnabledProperty = BindableProperty.Create(nameof(HasScrollEnabled), typeof(bool), typeof(Map), true);
        public static readonly BindableProperty HasZoomEnabledProperty = BindableProperty.Create(nameof(HasZoomEnabled), typeof(bool), typeof(Map), true);
        public Map() : this(null) { }
        public Map(MapSpan region)
        {
            LastMoveToRegion = region;
            Pins = new ElementCollection<Pin>(this);
        }
        public event EventHandler<MapClickedEventArgs> MapClicked;
        public ObservableCollection<Pin> Pins { get; }
        public MapType MapType { get => (MapType)GetValue(MapTypeProperty); set => SetValue(MapTypeProperty, value); }
        public bool IsShowingUser { get => (bool)GetValue(IsShowingUserProperty); set => SetValue(IsShowingUserProperty, value); }
        public bool HasScrollEnabled { get => (bool)GetValue(HasScrollEnabledProperty); set => SetValue(HasScrollEnabledProperty, value); }
        public bool HasZoomEnabled { get => (bool)GetValue(HasZoomEnabledProperty); set => SetValue(HasZoomEnabledProperty, value); }
        public MapSpan LastMoveToRegion { get; private set; }
        public MapSpan VisibleRegion => LastMoveToRegion;
        public void MoveToRegion(MapSpan mapSpan)
        {
            LastMoveToRegion = mapSpan ?? throw new ArgumentNullException(nameof(mapSpan));
            OnPropertyChanged(nameof(VisibleRegion));
        }
        public void SendMapClicked(Position position) => MapClicked?.Invoke(this, new MapClickedEventArgs(position));
    }
}
