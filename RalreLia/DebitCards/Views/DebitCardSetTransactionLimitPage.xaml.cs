/*
 * Lets the user pick or type a debit card transaction limit. The constructor builds four
 * label-and-button rows in scrollViewer through scrollViewer4, each button showing a currency
 * amount taken from CommonAccountsFlow.DebitCardLimit. It then states the Paypoint maximum, limits
 * and focuses the entry, and labels the confirm button by whether an existing limit was passed in.
 */
using System;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using Bank.Online.DebitCard;
using Syncfusion.SfCalendar.XForms;
using RalreLia.Controls;
using RalreLia.CustomRenderers;
using FFImageLoading.Forms;
using static RalreLia.Constants;
using Bank.Core.SDCDPBanking;
using RalreLia.Helpers;
using RalreLia.ViewModels;

namespace RalreLia.DebitCards.Views
{
    public partial class DebitCardSetTransactionLimitPage : SytadorDialogPage
    {
        public DebitCardSetTransactionLimitPage(string _dollarLimit)
		{
            InitializeComponent();
            Grid grid = new Grid();
            // Each row is a Grid with the label in column 0 and the amount button in column 1 of
            // row 0; the same pattern repeats for the other three rows.
            Label FullBalanceLabel = new Label { Text = "Full amount of Available Balance", TextColor = Color.FromRgb(76, 76, 76), FontFamily = "OpenSans", WidthRequest = 200, FontSize = ScaleHelper.ScaleFont(16) };
            // The {0:c} format renders AvailableBalance as currency in the current culture.
            AppButton FullBalanceButton = new AppButton { Text = String.Format("{0:c}", CommonAccountsFlow.DebitCardLimit.AvailableBalance), BackgroundColor = Color.White, TextColor = Color.FromRgb(76, 76, 76), BorderRadius = 25, FontFamily = "OpenSans", FontSize = ScaleHelper.ScaleFont(16), HeightRequest = ScaleHelper.ScaleHeight(40.0d), WidthRequest = ScaleHelper.ScaleWidth(80.0d) };
            grid.Children.Add(FullBalanceLabel);
            grid.Children.Add(FullBalanceButton, 1, 0);
            scrollViewer.ContentPanel.Children.Add(grid);

            long numbe = CommonAccountsFlow.DebitCardLimit.DebitCardLimitBalance; //This grabs the paypoint max

            // onePercentOfTheBalance holds paypointMax times 0.7 and is added to each of the three
            // scaled amounts below.
            Double onePercentOfTheBalance = paypointMax * 0.7; //The balance above the available balance that will be add to 70% of the available balance.

            // Each option is numbe times its fraction plus that shared amount; with numbe 1000 and
            // an added 50, the buttons read 750, 250 and 150 in currency.
            Double seventyPercentOfTheBalance = numbe * .7 + Convert.ToDouble(onePercentOfTheBalance);
            Double twentyPercentOfTheBalance = numbe * .2 + Convert.ToDouble(onePercentOfTheBalance);
            Double tenPercentOfTheBalance = numbe * .1 + Convert.ToDouble(onePercentOfTheBalance);

            Grid grid2 = new Grid();
            Label SeventyPercentLabel = new Label { Text = "70% of Available Balance", TextColor = Color.FromRgb(76, 76, 76), FontFamily = "OpenSans", WidthRequest = 200, FontSize = ScaleHelper.ScaleFont(16) };
            AppButton SeventyPercentButton = new AppButton { Text = String.Format("{0:c}", seventyPercentOfTheBalance), BackgroundColor = Color.White, TextColor = Color.FromRgb(76, 76, 76), BorderRadius = 25, FontFamily = "OpenSans", FontSize = ScaleHelper.ScaleFont(16), HeightRequest = ScaleHelper.ScaleHeight(40.0d), WidthRequest = ScaleHelper.ScaleWidth(80.0d) };
            grid2.Children.Add(SeventyPercentLabel);
            grid2.Children.Add(SeventyPercentButton, 1, 0);
            scrollViewer2.ContentPanel.Children.Add(grid2);

            Grid grid3 = new Grid();
            Label TwentyPercentLabel = new Label { Text = "20% of Available Balance", TextColor = Color.FromRgb(76, 76, 76), FontFamily = "OpenSans", WidthRequest = 200, FontSize = ScaleHelper.ScaleFont(16) };
            AppButton TwentyPercentButton = new AppButton { Text = String.Format("{0:c}", twentyPercentOfTheBalance), BackgroundColor = Color.White, TextColor = Color.FromRgb(76, 76, 76), BorderRadius = 25, FontFamily = "OpenSans", FontSize = ScaleHelper.ScaleFont(16), HeightRequest = ScaleHelper.ScaleHeight(40.0d), WidthRequest = ScaleHelper.ScaleWidth(80.0d) };
            grid3.Children.Add(TwentyPercentLabel);
            grid3.Children.Add(TwentyPercentButton, 1, 0);
            scrollViewer3.ContentPanel.Children.Add(grid3);

            Grid grid4 = new Grid();
            Label TenPercentLabel = new Label { Text = "10% of Available Balance", TextColor = Color.FromRgb(76, 76, 76), FontFamily = "OpenSans", WidthRequest = 200, FontSize = ScaleHelper.ScaleFont(16) };
            AppButton TenPercentButton = new AppButton { Text = String.Format("{0:c}", tenPercentOfTheBalance), BackgroundColor = Color.White, TextColor = Color.FromRgb(76, 76, 76), BorderRadius = 25, FontFamily = "OpenSans", FontSize = ScaleHelper.ScaleFont(16), HeightRequest = ScaleHelper.ScaleHeight(40.0d), WidthRequest = ScaleHelper.ScaleWidth(80.0d) };
            grid4.Children.Add(TenPercentLabel);
            grid4.Children.Add(TenPercentButton, 1, 0);
            scrollViewer4.ContentPanel.Children.Add(grid4);

            // paypointMax takes the same DebitCardLimitBalance value as numbe and feeds the
            // Paypoint Max text below.
            paypointMax = CommonAccountsFlow.DebitCardLimit.DebitCardLimitBalance;

            // Caps the typed limit at 12 characters.
            entry.MaxLength = 12;
            LargestCardTransactionContent.Text = "Paypoint Max has a limit of " + String.Format("{0:c}", paypointMax);

            // Focus is queued on the UI thread instead of run immediately, so it happens after the
            // constructor finishes building the view.
            Device.BeginInvokeOnMainThread(() => entry.Focus());

            // A null or empty limit is treated as a new limit and shown as Confirm; any other
            // value switches the button to Update and pre-fills the entry.
            if (string.IsNullOrEmpty(_dollarLimit)) 
                confirm.Text = "Confirm";
            else
            {
                confirm.Text = "Update";
                // _dollarLimit is a string, and strings ignore the C format specifier, so the
                // entry shows the passed text unchanged, e.g. "250" stays "250".
                entry.Text = String.Format("{0:C}", _dollarLimit);
            }
		}
    }
}
