/*
 * View model for the deposits page. It hands the Prism navigation service to ViewModelBase, and
 * when the page is navigated to it only forwards the parameters to the base handler, so it adds no
 * behaviour beyond ViewModelBase.
 */
using System.Runtime.CompilerServices;
using Bank.Mobile.Online.Deposits;
using Bank.Online;
using Bank.Online.Enums;
using Bank.Online.Teams.Streamer;
using Bank.Online.Teams.Streamer.Note;
using Enterprise.ServiceModel.Client;
using Prism.Navigation;
using RalreLia.Accounts.AccountTransactions;
using RalreLia.Accounts.Overview;
using RalreLia.Services;
using RalreLia.Services.Logging;
using RalreLia.Teams.Streamer;
using RalreLia.Views.Shared;
using RalreLia.Enums;
using Xamarin.Forms;
using RalreLia.ViewModels;
using RalreLia.Accounts;

namespace RalreLia.Deposits
{
    public class DepositsPageViewModel : ViewModelBase
    {
        /// <summary>
        /// This class keeps no reference of its own to the navigation service.
        /// </summary>
        public DepositsPageViewModel(INavigationService navigationService) : base(navigationService)
        {

        }

        public override void OnNavigatedTo(INavigationParameters parameters)
        {
            // Delegating keeps whatever ViewModelBase does on arrival.
            base.OnNavigatedTo(parameters);
        }
    }
}
