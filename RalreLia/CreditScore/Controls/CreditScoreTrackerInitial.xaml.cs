/*
 * Starting-state tile whose single write-only property passes a command to the main panel element
 * declared in the XAML; the view keeps no copy of it.
 */
using Xamarin.CommunityToolkit.ObjectModel;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RalreLia.CreditScore.Controls
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CreditScoreTrackerInitial : ContentView
    {
        public AsyncCommand Command { set => grdMainPanel.Command = value; }
        public CreditScoreTrackerInitial()
        {
            InitializeComponent();
        }

        protected override void OnPropertyChanged(string propertyName = null)
        {
            base.OnPropertyChanged(propertyName);
        }
    }
}
