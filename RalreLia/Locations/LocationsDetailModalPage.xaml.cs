/*
 * Detail page for one location. When a LocationResponse is given, the constructor fills a list
 * using a cell template built in code, drops one pin on the custom map and centres the map on it,
 * and sends the location notes through WebViewDataSender. It also renders the daily hours, the
 * special events, the non-public hours and, for ATMs, a features list into stacks declared in
 * XAML. The expand and back buttons switch between the map view and the info panel, and the
 * directions buttons open an external link or hand a command to DisplayAndRunMapPopup. With a null
 * response the constructor only runs InitializeComponent.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;
using Bank.Online.Org;


using RalreLia.Services;
using Xamarin.Essentials;
using Markdig;

namespace RalreLia.Locations
{
    public partial class LocationsDetailModalPage : ContentPage
    {
        public Page parent { get; set; }

        #region Properties
        /// <summary>
        /// Set by LoadPinsIntoMap and read by CenterMapOnPin, so the pin must be loaded before any
        /// centring call.
        /// </summary>
        Xamarin.Forms.Maps.Pin CurrentPin { get; set; }
        SytadorCustomMap customMap { get; set; }
        #endregion
        #region Constructor
        public LocationsDetailModalPage(LocationsModel listItemSelected, LocationResponse response, LocationsViewModel vm)
        {
            InitializeComponent();

            // Every step below depends on the response, so a null response leaves the XAML
            // controls at their defaults with no click handlers attached.
            if (response != null)
            {
                LocationsItem.ItemsSource = createLocationData(response);

                // The factory runs once per cell. vm and listItemSelected are captured from the
                // constructor, so every cell uses the same one of the two layouts chosen below.
                LocationsItem.ItemTemplate = new DataTemplate(() =>
                {

                    var device = DeviceDisplay.MainDisplayInfo;
                    var scalingFactor = device.Density;
                    // Width divided by Density converts pixels to device-independent units; the
                    // result sizes the directions button below.
                    var widthInches = device.Width / scalingFactor;
                    Label locDistance = new Label() { StyleId = "locationStyleId" };
                    Label locTitle = new Label() { StyleId = "locationStyleId", LineBreakMode = LineBreakMode.TailTruncation };
                    ImageButton ibdirections = new ImageButton() { BackgroundColor = Color.Transparent };
                    // Both size requests are zero here, so the final size comes from the
                    // CustomCellViewImage style.
                    Image ImageLocation = new Image
                    {
                        Aspect = Aspect.AspectFit,
                        WidthRequest = 0,
                        HeightRequest = 0,
                        Source = "Resources/RightArrow.png",
                        HorizontalOptions = LayoutOptions.Fill,
                        VerticalOptions = LayoutOptions.Center,
                        Style = (Style)this.Resources["CustomCellViewImage"]
                    };

                    // Bindings resolve against each ItemsSource item. If a named property is
                    // missing, the label stays blank and nothing throws.
                    locDistance.SetBinding(Label.TextProperty, "LocationDistance");
                    locDistance.SetBinding(Label.TextColorProperty, "LocationDistanceColor");
                    locTitle.SetBinding(Label.TextProperty, "LocationTitle");

                    StackLayout topStack = new StackLayout()
                    {
                        Children =
                        {
                            locDistance,
                            locTitle,
                            ibdirections,
                            ImageLocation,
                        },
                        Orientation = StackOrientation.Horizontal,
                        VerticalOptions = LayoutOptions.Start,
                        BackgroundColor = Color.White,
                        Spacing = 25,
                        Style = (Style)this.Resources["CustomCellViewStack"]
                    };


                    // A view model together with a selected item switches the cell to the
                    // directions layout; otherwise the cell shows the address lines.
                    if (vm != null && listItemSelected != null)
                    {
                        Button iBLocationDirections = new Button()
                        {
                            Style = (Style)this.Resources["iBLocationDirectionsButton"],
                            VerticalOptions = LayoutOptions.Center,
                            HorizontalOptions = LayoutOptions.Center,
                            WidthRequest = (int)(widthInches * 100)
                        };

                        StackLayout bottomStack = new StackLayout()
                        {
                            Children =
                            {
                            iBLocationDirections
                            },
                            Orientation = StackOrientation.Horizontal,
                            HorizontalOptions = LayoutOptions.Center,
                            VerticalOptions = LayoutOptions.End,
                            Spacing = 20,
                            Padding = new Thickness(10, 0, 10, 10)
                        };

                        iBLocationDirections.SetBinding(Button.ImageSourceProperty, "DrivingDirectionsIconSource");
                        iBLocationDirections.SetBinding(Button.CommandProperty, "DirectionsToLocationCommand");
                        iBLocationDirections.SetBinding(Button.CommandParameterProperty, "DirectionsToLocationCommandSource");
                        iBLocationDirections.SetBinding(Button.IsVisibleProperty, "ShowDriving");
                        // The image button in the top row takes its icon, command and parameter
                        // from the item, and it shows only while ShowDrivingAlt is true.
                        ibdirections.SetBinding(ImageButton.SourceProperty, "DrivingDirectionsIconSource");
                        ibdirections.SetBinding(ImageButton.CommandProperty, "DirectionsToLocationCommand");
                        ibdirections.SetBinding(ImageButton.CommandParameterProperty, "DirectionsToLocationCommandSource");
                        ibdirections.SetBinding(ImageButton.IsVisibleProperty, "ShowDrivingAlt");
                        iBLocationDirections.SetBinding(Button.TextProperty, "DrivingDirections");

                    }
                    else
                    {
                        // The address labels are appended after the arrow image, so they follow it
                        // in the horizontal top row.
                        Label LocationAddress = new Label() { Style = (Style)this.Resources["locationsTileLocationAddress1"] };
                        LocationAddress.SetBinding(Label.TextProperty, "LocationAddress");
                        Label LocationCityStateZip = new Label() { Style = (Style)this.Resources["locationsTileLocationCityStateZip"] };
                        LocationCityStateZip.SetBinding(Label.TextProperty, "LocationCityStateZip");
                        topStack.Children.Add(LocationAddress);
                        topStack.Children.Add(LocationCityStateZip);
                    }
                    Label separatorLine = new Label() { Style = (Style)this.Resources["CustomSeparator"] };
                    separatorLine.VerticalOptions = LayoutOptions.Center;
                    StackLayout _main = new StackLayout();
                    _main.Spacing = 0;
                    // Same condition as above. The directions layout gets top and side padding and
                    // no separator, while the address layout puts a separator under each cell.
                    if(vm!=null && listItemSelected!=null)
                    {
                        topStack.Padding = new Thickness(10, 10, 10, 0);
                        _main.Children.Add(topStack);
                    }
                    else
                    {
                        _main.Children.Add(topStack);
                        _main.Children.Add(separatorLine);
                    }
                    return new ViewCell { View = _main };


                });
                // LoadPinsIntoMap must run before CenterMapOnPin, which reads CurrentPin.
                customMap = this.FindByName<SytadorCustomMap>("CSTMap");
                LoadPinsIntoMap(customMap);

                CenterMapOnPin(customMap, null);


                // Null notes are replaced by an empty string before they are sent.
                WebViewDataSenderEventArgs e = new WebViewDataSenderEventArgs(response.Location.Notes ?? "");
                WebViewDataSender(this, e);
                //move map to tapped pin
                ExpandMap.Clicked += (s, args) =>
                {
                    // Expanding recentres the map, hides MapInfo and replaces ExpandMap with
                    // BackBtn; BackBtn_Clicked undoes this.
                    CenterMapOnPin(customMap, null);
                    MapInfo.IsVisible = false;
                    BackBtn.IsVisible = true;
                    ExpandMap.IsVisible = false;
                };

                // FirstOrDefault gives null when there are no alert messages, which leaves the
                // label empty.
                charges.Text = response.Location.Alerts.Messages.FirstOrDefault();


                BuildDailyHoursStack(DailyHoursStack, response.Location.HoursCollection);



                // Events go through the LocationEventCollection overload, which takes the
                // EventStatus from each event.
                BuildSpecialHoursEventStack(response.Location.EventCollection, SpecialHoursStack);
                BuildNonPublicHours(response.Location.PageContent, NonPublicHoursCollection, NonPublicHoursLabel);
                AtmFeaturesLayout atmFeaturesLayout = new AtmFeaturesLayout();
                // The match with "atm" is exact and case-sensitive; any other type hides the
                // features heading.
                if (response.Location.Type == "atm")
                {
                    FeaturesLabel.IsVisible = true;


                    List<EventStatus> atmStatus = new List<EventStatus>();
                    // Sorts by each Effective value's position in atmFeaturesLayout.labelsList. A
                    // value that is not in the list gets index -1 and sorts first, and OrderBy
                    // keeps ties in their original order.
                    atmStatus = atmStatus.OrderBy(o => atmFeaturesLayout.labelsList.IndexOf(o.Effective)).ToList();
                    BuildSpecialHoursEventStack(atmStatus, ATMFeaturesCollection);
                }
                else
                {
                    FeaturesLabel.IsVisible = false;
                }

                DrivingLocationButton.Clicked += async (s, args) =>
                {
                    // Takes the URL of the first external link whose Type is exactly "Directions";
                    // when there is no match or the URL is empty, nothing opens.
                    var mapUri = response.Location.ExternalLinkCollection.Where(x => x.Type == "Directions").FirstOrDefault()?.URL;
                    if (!string.IsNullOrEmpty(mapUri))
                    {
                        // Because of ConfigureAwait(false), anything added after this await may
                        // run off the UI thread.
                        await Launcher.OpenAsync(mapUri).ConfigureAwait(false);
                    }

                };
            }

        }
        #endregion
        #region Methods

        protected override void OnAppearing()
        {
            base.OnAppearing();
        }


        void LoadPinsIntoMap(SytadorCustomMap map)
        {
            // The pin's position, label and address come from CstDataModel, not from the response
            // passed to the constructor.
            var pin = new Xamarin.Forms.Maps.Pin
            {

                Type = Xamarin.Forms.Maps.PinType.Place,
                Position = new Xamarin.Forms.Maps.Position(CstDataModel.GetLocation().Latitude, CstDataModel.GetLocation().Longitude),
                Label = CstDataModel.LocationTitle,
                Address = CstDataModel.LocationAddress
            };
            this.CurrentPin = pin;
            map.Pins.Add(pin);
        }
        void BuildDailyHoursStack(StackLayout _stack, LocationHoursCollection _hoursCollection)
        {
            // Clearing first lets the method run again without duplicating rows.
            _stack.Children.Clear();
            List<EventStatus> dStatus = new List<EventStatus>();
            foreach (LocationHours location in _hoursCollection)
            {
                dStatus.Add(location.dailyStatus);
            }
            // Each entry adds an Effective label, then a row with the Icon and the padded hours,
            // then a separator. A closing separator in another style ends the stack, so an empty
            // collection produces only that line.
            foreach (EventStatus item in dStatus)
            {
                _stack.Children.Add(new Label() { Text = item.Effective, LineBreakMode = LineBreakMode.WordWrap, TranslationY = -1 }); ;

                var lableStatus = new Label() { Text = item.Icon };
                // When Icon is the empty string, the text is 42 spaces. Otherwise Hours is
                // right-aligned in 32 characters plus 4 spaces: "9:00 AM - 5:00 PM" (17
                // characters) gets 15 leading spaces, 36 characters in all. Longer values are not
                // cut, and a null Icon takes the Hours branch.
                var lableHours = new Label() { Text = item.Icon == "" ? string.Format("{0,38}    ", " ") : string.Format("{0,32}    ", item.Hours) };
                var lableHolder = new StackLayout() { Orientation = StackOrientation.Horizontal, Spacing = 1 };
                lableHolder.Children.Add(lableStatus);
                lableHolder.Children.Add(lableHours);
                // TranslationX shifts the row 10 units right after layout without changing the
                // space it occupies.
                lableHolder.TranslationX = 10;
                _stack.Children.Add(lableHolder);

                Label line = new Label() { Style = (Style)this.Resources["dailyHoursLayoutSeperator"], TranslationY = 5 };
                _stack.Children.Add(line);
            }
            Label lastLine = new Label() { Style = (Style)this.Resources["dailyHoursLayoutSeperator2"], TranslationY = 4};
            _stack.Children.Add(lastLine);
        }
        /// <summary>
        /// Renders the same way as the List overload, after first pulling the EventStatus out of
        /// each LocationEvent.
        /// </summary>
        void BuildSpecialHoursEventStack(LocationEventCollection eventList, StackLayout _stack)
        {
            _stack.Children.Clear();
            List<EventStatus> eStatus = new List<EventStatus>();
            foreach (LocationEvent location in eventList)
            {
                eStatus.Add(location.EventStatus);
            }
            foreach (EventStatus item in eStatus)
            {
                var sLabelStatus = new Label() { Text = item.Effective, LineBreakMode = LineBreakMode.WordWrap, FontAttributes = FontAttributes.Bold };
                sLabelStatus.Style = (Style)this.Resources["CustomLableStyle"];
                var lableSeHours = new Label() { Text = item.Icon == "" ? string.Format("{0,38}    ", " ") : string.Format("{0,32}    ", item.Hours), TranslationY = -5 };
                _stack.Children.Add(sLabelStatus);
                _stack.Children.Add(lableSeHours);
                Label line = new Label() { Style = (Style)this.Resources["dailyHoursLayoutSeperator"], TranslationY = 3 };
                _stack.Children.Add(line);
            }
            Label lastLine = new Label() { Style = (Style)this.Resources["dailyHoursLayoutSeperator2"] };
            _stack.Children.Add(lastLine);
        }

        /// <summary>
        /// Each status gets a bold Effective label, an hours label padded by the same 32/38 rule as
        /// the daily hours, and a separator; one closing separator ends the stack.
        /// </summary>
        void BuildSpecialHoursEventStack(List<EventStatus> eventList, StackLayout _stack)
        {
            _stack.Children.Clear();

            foreach (EventStatus item in eventList)
            {
                var sLabelStatus = new Label() { Text = item.Effective, LineBreakMode = LineBreakMode.WordWrap, FontAttributes = FontAttributes.Bold };
                sLabelStatus.Style = (Style)this.Resources["CustomLableStyle"];
                var lableSeHours = new Label() { Text = item.Icon == "" ? string.Format("{0,38}    ", " ") : string.Format("{0,32}    ", item.Hours), TranslationY = -5 };
                _stack.Children.Add(sLabelStatus);
                _stack.Children.Add(lableSeHours);
                Label line = new Label() { Style = (Style)this.Resources["dailyHoursLayoutSeperator"], TranslationY = 3 };
                _stack.Children.Add(line);
            }
            Label lastLine = new Label() { Style = (Style)this.Resources["dailyHoursLayoutSeperator2"] };
            _stack.Children.Add(lastLine);
        }


        private void CenterMapOnPin(object sender, EventArgs e)
        {
            // Ignores sender and event arguments and always centres the customMap property on
            // CurrentPin, with span sizes from CSTDataModel; it throws if CurrentPin is not yet
            // set.
            customMap.CenterOnLocation(new Xamarin.Forms.Maps.MapSpan(CurrentPin.Position, CSTDataModel.MapSpanLongitude, CSTDataModel.MapSpanLatitude));
        }

        private void OnMapTapped(object sender, EventArgs e)
        {

        }

        private void OnPinTapped(object sender, EventArgs e)
        {


        }

        /// <summary>
        /// Restores the info panel, replaces BackBtn with ExpandMap and recentres the map.
        /// </summary>
        private void BackBtn_Clicked(object sender, EventArgs e)
        {
            MapInfo.IsVisible = true;
            BackBtn.IsVisible = false;
            ExpandMap.IsVisible = true;
            CenterMapOnPin(customMap, null);
        }

        /// <summary>
        /// Acts only when the sender is a Button. A CommandParameter that is not a MapLocation
        /// becomes null, and Cmd then reports that no directions are available.
        /// </summary>
        private async void Directions_Clicked(object senderx, EventArgs ex)
        {
            if (senderx is Button btn)
            {
                MapLocation location = btn.CommandParameter as MapLocation;

                void Cmd(MapLocation mapLocation)
                {
                    if (!string.IsNullOrWhiteSpace(mapLocation?.URL))
                    {
                        try
                        {
                            // new Uri throws for a malformed URL; that exception, like any from
                            // OpenUri, is caught below.
                            Device.OpenUri(new Uri(mapLocation.URL));
                        }
                        catch (Exception e)
                        {
                            // On failure the MapPopupDisplayed setting goes back to false and the
                            // error text is shown. DisplayAlert is not awaited, so nothing waits
                            // for the alert to be dismissed.
                            Helpers.Settings.MapPopupDisplayed = false;

#pragma warning disable CS0618 // Type or member is obsolete
                            DisplayAlert("Error", e.Message, "OK");
#pragma warning restore CS0618 // Type or member is obsolete
                        }
                    }
                    else
                    {
                        // Because of the null-conditional call, no message appears when
                        // MessageService is null.
                        Services.MessageService?.ShowMessageBox("Error", "No driving directions available for this location");
                    }
                };

                // Cmd is passed here, not called; DisplayAndRunMapPopup receives it together with
                // the location, which may be null.
                await DisplayAndRunMapPopup(Cmd, location);
            }

        }
        #endregion
    }
}
