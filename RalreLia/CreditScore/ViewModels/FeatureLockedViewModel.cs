/*
 * Credit score view model that derives from the base and adds no members.
 */
using RalreLia.ViewModels;

namespace RalreLia.CreditScore.ViewModels
{
    public partial class FeatureLockedViewModel : BaseCreditScoreViewModel
    {
        public FeatureLockedViewModel()
        {
        }
    }
}
