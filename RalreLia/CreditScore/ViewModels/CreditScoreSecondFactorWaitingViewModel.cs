/*
 * Derives from the credit score base view model and adds no members of its own.
 */
using Xamarin.Forms;
using RalreLia.Helpers;
using RalreLia.ViewModels;

namespace RalreLia.CreditScore.ViewModels
{
    public partial class CreditScoreSecondFactorWaitingViewModel : BaseCreditScoreViewModel
    {
        public CreditScoreSecondFactorWaitingViewModel()
        {
        }
    }
}
