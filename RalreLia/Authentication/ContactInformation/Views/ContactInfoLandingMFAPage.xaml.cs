/*
 * Page code that does nothing beyond loading its XAML-defined layout; it sets no binding context
 * or handlers itself.
 */
using RalreLia.Helpers;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RalreLia.Authentication.ContactInformation.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ContactInfoLandingMFAPage : ContentPage
    {
        public ContactInfoLandingMFAPage()
        {
            InitializeComponent();
        }
    }
}
