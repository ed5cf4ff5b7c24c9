/*
 * Error tile variant with a single write-only property that forwards a command to its details
 * control; unlike the general error tile, it has no tap command.
 */
using Xamarin.CommunityToolkit.ObjectModel;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RalreLia.CreditScore.Controls
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CreditScoreTrackerErrorCodeFour : ContentView
    {
        public AsyncCommand DetailsCommand { set => vlnDetails.Command = value; }

        public CreditScoreTrackerErrorCodeFour()
        {
            InitializeComponent();
        }

        protected override void OnPropertyChanged(string propertyName = null)
        {
            base.OnPropertyChanged(propertyName);
        }
    }
}
