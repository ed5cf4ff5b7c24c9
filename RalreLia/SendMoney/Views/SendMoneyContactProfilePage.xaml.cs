/*
 * Code-behind for a Xamarin.Forms page whose only logic is building its XAML-declared layout when
 * constructed.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Prism.Navigation;
using RalreLia.SendMoney.Models;
using RalreLia.Helpers.CustomControls;
using RalreLia.SendMoney.ViewModels;
using Xamarin.Essentials;
using Xamarin.CommunityToolkit.ObjectModel;

namespace RalreLia.SendMoney.Views
{
    public partial class SendMoneyContactProfilePage : ContentPage
    {
        public SendMoneyContactProfilePage()
        {
            // Loads the paired XAML and creates its named elements, which stay null until this
            // runs.
            InitializeComponent();
        }
    }
}
