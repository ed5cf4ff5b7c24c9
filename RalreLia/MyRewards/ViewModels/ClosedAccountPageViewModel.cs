/*
 * Keeps the state for a closed-account page: the account rewards model, a screen width, a loaded
 * flag, an async command and one text value. Each is assigned through a set-only property that
 * stores the value unchanged. The constructor calls InitializeCommands, so any command setup there
 * runs before properties are assigned.
 */
using Prism.Navigation;
using RalreLia.MyRewards.Models;
using RalreLia.MyRewards.View;
using RalreLia.ViewModels;
using Xamarin.CommunityToolkit.Helpers;
using Xamarin.CommunityToolkit.ObjectModel;

namespace RalreLia.MyRewards.ViewModels
{
    public class ClosedAccountPageViewModel : ViewModelBase
    {
        #region Declarations

        private AccountRewards _accountRewards;
        /// <summary>
        /// Defaults to 0 until ScreenWidth is set; the setter has no range check, so a negative or
        /// zero width is kept as is.
        /// </summary>
        private double _screenWidth;
        /// <summary>
        /// Starts false and changes only through IsLoaded.
        /// </summary>
        private bool _isLoaded;
        /// <summary>
        /// Null after construction, because InitializeCommands does not create it; it holds a
        /// command only once TermCommand is assigned.
        /// </summary>
        private AsyncCommand _termCommand;
        private string _totalLifetimeRewardsIncludes;

        #endregion Declarations

        #region Constructor
        public ClosedAccountPageViewModel() 
        {
            InitializeCommands();
        }
        #endregion Constructor

        #region Properties
        public AccountRewards AccountRewards
        { set
            {
                _accountRewards = value;
            }
        }
        public double ScreenWidth
        {
            set
            {
                _screenWidth = value;
            }
        }
        public bool IsLoaded 
        {
            set
            {
                _isLoaded = value;
            }
        }

        public AsyncCommand TermCommand
        {
            set
            {
                _termCommand = value;
            }
        }

        public string TotalLifetimeRewardsIncludes
        {
            set
            {
                _totalLifetimeRewardsIncludes = value;
            }
        }

        #endregion Properties

        #region Commands
        private void InitializeCommands()
        {
        }

        #endregion Commands
    }
}
