/*
 * Backs the security settings page and exposes lazily created commands for done, biometrics,
 * password change and SMS. On each navigation it asks the biometrics service whether biometrics
 * are available and shows the biometrics section only when they are. A progress dialog stays up
 * while that check runs.
 */
using Prism.Navigation;
using System;
using System.Threading.Tasks;
using RalreLia.Elnefen;
using RalreLia.BioMetrics;
using RalreLia.BudgetTools;
using RalreLia.CallUs;
using RalreLia.Common;
using RalreLia.Common.CellularAccounts;
using RalreLia.Constant;
using RalreLia.CreditCards;
using RalreLia.Enterprise.Portable;
using RalreLia.Enterprise.Portable.MDP.API.Consumer.Account.DebitCard;
using RalreLia.Helpers;
using RalreLia.Messages;
using RalreLia.Offers;
using RalreLia.Profile;
using RalreLia.RecurringPayments;
using RalreLia.RecurringPayments.RecurringPaymentsRequestSent;
using RalreLia.Security;
using RalreLia.Services;
using RalreLia.Services.Implements;
using RalreLia.ViewModels;
using Xamarin.CommunityToolkit.ObjectModel;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RalreLia.SecurityPage
{
    public partial class SecurityMainPageViewModel : ViewModelBase
    {
        AsyncCommand doneCommand;
        AsyncCommand goToBiometricsCommand;
        AsyncCommand goToChangePasswordCommand;
        AsyncCommand gotoSMSCommand;

        bool biometricStackVisible;

        /// <summary>
        /// Each command is built on first read by the ?? assignment, and the same instance is
        /// returned afterwards.
        /// </summary>
        public AsyncCommand DoneCommand => doneCommand ?? (doneCommand = new AsyncCommand(DoneButton));

        public AsyncCommand GoToBiometricsCommand => goToBiometricsCommand ?? (goToBiometricsCommand = new AsyncCommand(GoBiometrics));
        public AsyncCommand GoToChangePasswordCommand => goToChangePasswordCommand ?? (goToChangePasswordCommand = new AsyncCommand(GoPassword));
        public AsyncCommand GoToSMSCommand => gotoSMSCommand ?? (gotoSMSCommand = new AsyncCommand(GotoSMSPage));

        public bool BiometricStackVisible
        {
            set
            {
                biometricStackVisible = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Keeps no reference to the navigation service passed in.
        /// </summary>
        public SecurityMainPageViewModel(INavigationService navigationService)
        {
        }

        /// <summary>
        /// Async void, so navigation does not wait for the availability check.
        /// </summary>
        public override async void OnNavigatedTo(INavigationParameters parameters)
        {
            base.OnNavigatedTo(parameters);
            await UpdateForNewNavigation(parameters);
        }
        async Task UpdateForNewNavigation(INavigationParameters parameters)
        {

            // The dialog stays up until GetAvailability completes and is hidden after the
            // visibility is set.
            ServiceContainer.Resolve<IProgressDialog>().Show();

            BiometricsAvailability biometricsAvailability = await ServiceContainer.Resolve<IBiometrics>().GetAvailability();
            // Only the Available value shows the section; every other availability result hides
            // it.
            if (biometricsAvailability == BiometricsAvailability.Available)
            {
                BiometricStackVisible = true;
            }
            else
            {
                BiometricStackVisible = false;
            }

            ServiceContainer.Resolve<IProgressDialog>().Hide();

        }
    }
}
