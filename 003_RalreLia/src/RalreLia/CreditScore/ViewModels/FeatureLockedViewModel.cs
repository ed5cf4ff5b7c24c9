using RalreLia.ViewModels;

namespace RalreLia.CreditScore.ViewModels
{
    public class FeatureLockedViewModel : BaseCreditScoreViewModel
    {
        public FeatureLockedViewModel()
        {
        }
    }
}
