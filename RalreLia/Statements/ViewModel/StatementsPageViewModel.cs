/*
 * Prism view model whose constructor only passes the navigation service to ViewModelBase; it adds
 * no state or commands of its own.
 */
using Prism.Navigation;
using RalreLia.Models;
using RalreLia.Services;
using RalreLia.ViewModels;
using Xamarin.CommunityToolkit.ObjectModel;
using Xamarin.Forms;

namespace RalreLia.Statements.ViewModel
{
    public class StatementsPageViewModel : ViewModelBase
    {
        public StatementsPageViewModel(INavigationService navigationService) 
            : base (navigationService)
        {

        }
    }
}
