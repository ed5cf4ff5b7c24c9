/*
 * Declares a Prism view model whose only work is handing the navigation service to ViewModelBase;
 * it keeps no state and ignores arrival.
 */
using Enterprise.Portable.Core.Entities.Accounts.BankAccount;
using Enterprise.Portable.Core.Entities.Shared;
using Enterprise.Portable.Core.Entities.Transfers;
using Prism.Events;
using Prism.Navigation;
using RalreLia.Accounts;
using RalreLia.ViewModels;
using Xamarin.CommunityToolkit.ObjectModel;
using Xamarin.Forms;
using Core.Config;
using Core;

namespace RalreLia.Transfers
{
    public class ScheduleTransferPageViewModel : ViewModelBase
    {
        public ScheduleTransferPageViewModel(INavigationService navigationService) : base(navigationService)
        {

        }
        /// <summary>
        /// The empty override drops the navigation parameters and never calls the base
        /// OnNavigatedTo, so that base logic does not run.
        /// </summary>
        public override void OnNavigatedTo(INavigationParameters parameters)
        {
        }
    }
}
