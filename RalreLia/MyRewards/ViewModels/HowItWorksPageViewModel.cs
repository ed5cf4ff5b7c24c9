/*
 * Stores an async command and four description strings for a how-it-works page. Each arrives
 * through a set-only property that writes the value straight into its field. The ViewModelBase
 * alias picks the base class from RalreLia.ViewModels by name. The constructor calls Initialize
 * once, before any setter can run.
 */
using Xamarin.CommunityToolkit.Helpers;
using Xamarin.CommunityToolkit.ObjectModel;
using ViewModelBase = RalreLia.ViewModels.ViewModelBase;

namespace RalreLia.MyRewards.ViewModels
{
    public class HowItWorksPageViewModel : ViewModelBase
    {
        #region Declarations

        /// <summary>
        /// Null until TermCommand is assigned; nothing in this class creates or executes it.
        /// </summary>
        private AsyncCommand _termCommand;
        private string _getMoreDesc;
        private string _enjoyEligibleFeeDesc;
        /// <summary>
        /// The two step descriptions start as null, like the other strings, and are stored without
        /// checks.
        /// </summary>
        private string _howToStep1Desc;
        private string _howToStep2Desc;
        #endregion Declarations

        #region Prooperties

        public AsyncCommand TermCommand
        {
            set
            {
                _termCommand = value;
            }
        }

        public string GetMoreDesc
        {
            set
            {
                _getMoreDesc = value;
            }
        }
        public string EnjoyEligibleFeeDesc
        {
            set
            {
                _enjoyEligibleFeeDesc = value;
            }
        }

        public string HowToStep1Desc
        {
            set
            {
                _howToStep1Desc = value;
            }
        }
        public string HowToStep2Desc
        {
            set
            {
                _howToStep2Desc = value;
            }
        }

        #endregion Prooperties

        #region Constructor

        public HowItWorksPageViewModel() 
        {
            Initialize();
        }

        #endregion Constructor

        #region Methods
        private void Initialize()
        {

        }

        #endregion Methods
    }
}
