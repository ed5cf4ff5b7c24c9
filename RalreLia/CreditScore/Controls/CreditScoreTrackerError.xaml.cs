/*
 * Error-state tile with two write-only command slots, one for the tap recognizer and one for the
 * details control from the XAML.
 */
using Xamarin.CommunityToolkit.ObjectModel;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RalreLia.CreditScore.Controls
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CreditScoreTrackerError : ContentView
    {
        public AsyncCommand Command { set => TapGestureRecognizer.Command = value; }
        /// <summary>
        /// Kept apart from Command so the details link and the tap can run different actions.
        /// </summary>
        public AsyncCommand DetailsCommand { set => vlnDetails.Command = value; }

        public CreditScoreTrackerError()
        {
            InitializeComponent();

        }

        protected override void OnPropertyChanged(string propertyName = null)
        {
            base.OnPropertyChanged(propertyName);
        }
    }
}
