/*
 * Declares an Rg.Plugins.Popup popup page whose content is defined in its XAML, compiled at build
 * time; the constructor only loads that XAML.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using RalreLia.WesternUnion.Views.Custom;
using RalreLia.WesternUnion.ViewModels;
using RalreLia.Popups;
using RalreLia.Views;
using WU = Bank.Online.WesternUnion;


namespace RalreLia.WesternUnion.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class WesternUnionFraudProtectionPage : Rg.Plugins.Popup.Pages.PopupPage
    {

        public WesternUnionFraudProtectionPage()
        {
            InitializeComponent();
        }
    }
}
