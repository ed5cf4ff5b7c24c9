/*
 * Code-behind for a page derived from BaseTopLevelPage rather than ContentPage; its constructor
 * only builds the XAML-defined layout.
 */
using RalreLia.Helpers;
using RalreLia.Helpers.CustomControls;
using RalreLia.SendMoney.Models;
using RalreLia.SendMoney.ViewModels;
using Xamarin.CommunityToolkit.ObjectModel;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RalreLia.SendMoney.Views
{
    public partial class SendMoneyOverviewPage : BaseTopLevelPage
    {
        public SendMoneyOverviewPage()
        {
            // Must run before any code touches controls named in the XAML.
            InitializeComponent();
        }
    }
}
