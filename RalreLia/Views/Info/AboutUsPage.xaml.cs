// The about view (missing from the first commit): the app's version and copyright, bound to AboutUsPageViewModel.
using Xamarin.Forms;

namespace RalreLia.Views.Info
{
    public partial class AboutUsPage : ContentPage
    {
        public AboutUsPage() { InitializeComponent(); }
    }
}
