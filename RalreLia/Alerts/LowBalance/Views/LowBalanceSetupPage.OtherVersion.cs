using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Syncfusion.XForms.Buttons;
using Xamarin.Forms.Xaml;
using RalreLia.Alerts.LowBalance.Models;
using RalreLia.Alerts.LowBalance.ViewModels;
using RalreLia.Advertisements.Ads.Account.ViewModels;
using Xamarin.CommunityToolkit.ObjectModel;
using RalreLia.Models;
using RalreLia.Services.Requests;
using RalreLia.Alerts.LowBalance.Enums;
using Xamarin.Forms.Maps;
using Foundation;
using RalreLia.Utility;
using RalreLia.Services.Helpers;
using RalreLia.Enums;

namespace RalreLia.Alerts.LowBalance.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class LowBalanceSetupPage : ContentPage
    {

        public LowBalanceSetupPage()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs every time the page appears, so the push check is repeated on each return.
        /// </summary>
        protected override void OnAppearing()
        {
            base.OnAppearing();

            //When push is disabled on the phone, disable the push notification selections
            (BindingContext as LowBalanceSetupPageViewModel).CheckPushEnabled();
        }

        /// <summary>
        /// Runs the same check as OnAppearing, for callers that need it outside that event.
        /// </summary>
        public void CheckPushEnabled()
        {
            //When push is disabled on the phone, disable the push notification selections
            (BindingContext as LowBalanceSetupPageViewModel).CheckPushEnabled();
        }
    }
}
