/*
 * Code-behind for a page derived from the shared top-level page base; it only loads its compiled
 * XAML.
 */
using Prism.Navigation;
using RalreLia.Alerts.LowBalance.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RalreLia.Alerts.LowBalance.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class NoVerifiedEmailPage : RalreLia.Helpers.BaseTopLevelPage
    {
        public NoVerifiedEmailPage()
        {
            InitializeComponent();
        }
    }
}
