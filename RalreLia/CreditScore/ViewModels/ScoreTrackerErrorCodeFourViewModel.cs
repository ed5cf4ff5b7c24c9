/*
 * Declares a view model that adds nothing to ScoreTrackerExceptionViewModel.
 */
using Xamarin.Forms;

namespace RalreLia.CreditScore.ViewModels
{
    public class ScoreTrackerErrorCodeFourViewModel : ScoreTrackerExceptionViewModel
    {
        /// <summary>
        /// Only runs the parameterless base constructor.
        /// </summary>
        public ScoreTrackerErrorCodeFourViewModel(): base()
        {

        }
    }
}
