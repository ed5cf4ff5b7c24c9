/*
 * Builds a page whose whole content is one list row over an observable address collection seeded
 * with one entry. Each item is drawn as a horizontal stack with a fixed label and a red Remove
 * label. Tapping that label runs a command that adds an address to the same collection, and the
 * list picks up the new row because the collection is observable. Selecting an item changes its
 * Title and then calls SendSelected with this page.
 */
using Xamarin.Forms;
using Bank;
using Bank.Net;
using Bank.Online;
using Bank.Online.Accounts;
using Xamarin.Forms.Xaml;
using RalreLia.Helpers;
using RalreLia.Resources.Controls;
using RalreLia.Services;
using RalreLia.CardManagement;
using RalreLia.Services.SessionTimeoutService;
using RalreLia.Utilities;
using RalreLia.AccountDetailsNew.Transfer;
using Prism.Navigation;
using RalreLia.SelectionRows;
using Bank.Online.Payments;
using System.Collections.ObjectModel;
using RalreLia.Controls;

namespace RalreLia.BillPay
{
    public partial class PayeeSelectionPage : ContentPage
    {
        public PayeeSelectionPage(string title, IPayeeSelector selector, string reference)
        {
            Init();
        }

        private void Init()
        {
            var address = new ObservableCollection<Address>();
            address.Add(new Address("12", "Hi"));
            var convertRow = new SytadorListRow()
            {
                ItemsSource = address,
                Footer = new BoxView() { HeightRequest = 500 }
            };
            // This footer replaces the 500-high BoxView set in the initializer just above, so only
            // the scaled 30 height takes effect.
            convertRow.Footer = new BoxView
            {
                HeightRequest = ScaleHelper.GetScaleSize(30)
            };
            convertRow.ItemSelectedCommand = null;
            convertRow.ItemsSource = address;

            // The template is cleared here and assigned further down, and that later assignment is
            // the one in effect.
            convertRow.ItemTemplate = null;
            convertRow.SelectionMode = ListViewSelectionMode.None;
            convertRow.ItemTapped += (sender, e) =>
            {
                if (e == null)
                {
                    return; // has been set to null, do not 'process' tapped event
                }
                convertRow.SelectedItem = null;

            };
            // Row, header and footer sizes all pass through ScaleHelper.GetScaleSize, and the
            // result is cast to int where the property takes an int.
            convertRow.RowHeight = (int)ScaleHelper.GetScaleSize(50);
            convertRow.Header = new SectionHeaderView
            {
                Title = "NEW PAYEE",
                FontFamily = "OpenSans-Semibold",
                BackgroundColor = Color.FromHex("#EDEDED"),
                TextColor = Color.Black,
                Height = (int)ScaleHelper.GetScaleSize(35),
                Margin = new Thickness(0)
            };
            // The factory runs once per displayed row, so each row gets its own Remove label and
            // tap recognizer, all closing over the same address collection.
            convertRow.ItemTemplate = new DataTemplate(() =>
            {
                var removephoneressAddress = new SytadorLabel { Text = "Remove", TextColor = Color.Red };
                var addressClose = new TapGestureRecognizer
                {
                    Command = new Command((eo) =>
                    {
                        address.Add(new Address("12", "No"));

                    })
                };
                removephoneressAddress.GestureRecognizers.Add(addressClose);
                var scheduleGrid = new SytadorStackLayout
                {
                    Children = {
                                new SytadorStackLayout {
                                    Children = {
                                        new SytadorLabel {
                                            Text = "Test",
                                            TextColor = Color.Black
                                        },
                                    }
                                }, removephoneressAddress
                        },
                    IsVisible = true,
                    Spacing = 0,
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    Orientation = StackOrientation.Horizontal,
                };
                var phoneCell = new ViewCell { View = scheduleGrid };
                // Height is set through reflection on the cell's runtime type; if GetProperty
                // found no public Height property it would return null, and the SetValue call
                // would then throw.
                phoneCell.GetType().GetProperty("Height").SetValue(phoneCell, ScaleHelper.GetScaleSize(70));
                return phoneCell;
            });
            convertRow.IsVisible = true;

            convertRow.ItemSelected += (s, e) => {
                // Selected items come from the address collection, so they are cast to Address;
                // setting Title changes that object inside the collection in place.
                var itemSelected = (Address)e.SelectedItem;
                itemSelected.Title = "changed";
                // SendSelected is handed this page itself, not the selected address.
                SendSelected(this);

            };
            Content = convertRow;
        }
    }
}
