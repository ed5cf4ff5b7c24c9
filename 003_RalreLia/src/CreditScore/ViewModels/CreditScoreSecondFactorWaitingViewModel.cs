using Xamarin.Forms;
using RalreLia.Helpers;
using RalreLia.ViewModels;

namespace RalreLia.CreditScore.ViewModels
{
    public class CreditScoreSecondFactorWaitingViewModel : BaseCreditScoreViewModel
    {
        public CreditScoreSecondFactorWaitingViewModel()
        {
        }
    }
}
