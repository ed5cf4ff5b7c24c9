/*
 * Landing page code that only loads its XAML-defined layout. It derives from BaseTopLevelPage
 * rather than ContentPage and adds no handlers of its own.
 */
using RalreLia.Helpers;
using RalreLia.Helpers.Controls;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using static RalreLia.Authentication.ContactInformation.ViewModels.ContactInfoLandingPageViewModel;

namespace RalreLia.Authentication.ContactInformation.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ContactInfoLandingPage : BaseTopLevelPage
    {
        public ContactInfoLandingPage()
        {
            InitializeComponent();
        }
    }
}
