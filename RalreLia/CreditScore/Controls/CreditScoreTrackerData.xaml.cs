/*
 * Score tile whose write-only properties put the score and its update text into XAML labels and
 * hand a command to the tile's tap gesture recognizer.
 */
using Xamarin.CommunityToolkit.ObjectModel;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RalreLia.CreditScore.Controls
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CreditScoreTrackerData : ContentView
    {
        /// <summary>
        /// Setting this replaces the recognizer's command; nothing is stored on the view itself.
        /// </summary>
        public AsyncCommand Command { set => TapGestureRecognizer.Command = value; }
        public string ScoreValue { set => lblScore.Text = value; }
        public string ScoreUpdated { set => lblUpdatedDate.Text = value; }

        public CreditScoreTrackerData()
        {
            InitializeComponent();

        }

        protected override void OnPropertyChanged(string propertyName = null)
        {
            base.OnPropertyChanged(propertyName);
        }
    }
}
