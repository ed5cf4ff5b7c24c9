/*
 * Contact-information landing view model that inherits everything from ContactInfoLandingViewModel
 * and adds only a cancel command. That command calls GoBackAsync on the navigation service passed
 * to the constructor.
 */
namespace RalreLia.Authentication.ContactInformation.ViewModels
{
    using Core.Contacts.vNext;
    using Core.Models;
    using Core.ProxyClients.Client;
    using Prism.Navigation;
    using Xamarin.CommunityToolkit.ObjectModel;
   
    public class ContactInfoLandingMFAViewModel : ContactInfoLandingViewModel
    {
        private readonly AsyncCommand _CancelCommand;

        public AsyncCommand CancelCommand { get { return this._CancelCommand; } }

        public ContactInfoLandingMFAViewModel(INavigationService navigationService) : base(navigationService)
        {
            this._CancelCommand = new AsyncCommand(() => navigationService.GoBackAsync());
        }
    }
}
