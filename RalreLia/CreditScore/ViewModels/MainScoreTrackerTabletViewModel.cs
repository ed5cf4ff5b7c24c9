/*
 * Declares a view model that inherits all of MainScoreTrackerViewModel's behavior and adds no
 * members of its own.
 */
using Xamarin.Forms;
using RalreLia.Helpers;

using Newtonsoft.Json;
using System.Timers;

namespace RalreLia.CreditScore.ViewModels
{
    public class MainScoreTrackerTabletViewModel : MainScoreTrackerViewModel
    {
        public MainScoreTrackerTabletViewModel()
        {
        }
    }
}
