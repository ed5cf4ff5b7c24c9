/*
 * Defines a main-menu view model built with Prism's navigation service and overriding Initialize
 * to receive navigation parameters.
 */
using Prism.Navigation;
using RalreLia.ViewModels;

namespace RalreLia.Controls.MainMenu
{
    public class SYMEREXMainMenuPageViewModel : ViewModelBase
    {
        public SYMEREXMainMenuPageViewModel(INavigationService navigationService)
        {

        }

        public override void Initialize(INavigationParameters parameters)
        {

        }
    }
}
