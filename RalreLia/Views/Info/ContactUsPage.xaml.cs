// The contact-us view (missing from the first commit): the bank's phone numbers and e-mail addresses, bound to ContactUsPageViewModel.
using Xamarin.Forms;

namespace RalreLia.Views.Info
{
    public partial class ContactUsPage : ContentPage
    {
        public ContactUsPage() { InitializeComponent(); }
    }
}
