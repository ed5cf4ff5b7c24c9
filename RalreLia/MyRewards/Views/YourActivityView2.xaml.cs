// The My Activity tab (missing from the first commit): what the account earned and was paid.
using Xamarin.Forms;

namespace RalreLia.MyRewards.Views
{
    public partial class YourActivityView2 : ContentView
    {
        public YourActivityView2() { InitializeComponent(); }
    }
}
