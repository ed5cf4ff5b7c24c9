// The bureau-error view (the first commit's code-behind is of another version): the error tile and the score tracker's links, bound to ScoreTrackerExperianErrorViewModel.
using Xamarin.Forms;

namespace RalreLia.CreditScore.Views
{
    public partial class ScoreTrackerExperianErrorPage : ContentPage
    {
        public ScoreTrackerExperianErrorPage() { InitializeComponent(); }
    }
}
