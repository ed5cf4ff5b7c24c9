// The How It Works tab (missing from the first commit): the program's rules as the server gives them.
using Xamarin.Forms;

namespace RalreLia.MyRewards.Views
{
    public partial class HowItWorksView : ContentView
    {
        public HowItWorksView() { InitializeComponent(); }
    }
}
