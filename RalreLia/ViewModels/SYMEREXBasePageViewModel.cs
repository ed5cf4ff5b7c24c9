/*
 * Declares a Prism view model that passes the navigation service to ViewModelBase.
 */
using Prism.Navigation;
using Xamarin.CommunityToolkit.ObjectModel;

namespace RalreLia.ViewModels
{
    public class SYMEREXBasePageViewModel : ViewModelBase
    {
        #region Constructor

        public SYMEREXBasePageViewModel(INavigationService navigationService) : base(navigationService)
        {

        }
        #endregion

        /// <summary>
        /// The empty body skips the base OnNavigatedTo and ignores all parameters.
        /// </summary>
        public override void OnNavigatedTo(INavigationParameters parameters)
        {

        }
    }
}
