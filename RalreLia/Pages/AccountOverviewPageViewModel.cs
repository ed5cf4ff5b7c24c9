/*
 * Drives an account overview page. On arrival it sets the in-progress flag through
 * OrderCardFlowHelper and hides the root page footer. It then waits half a second and loads the
 * selected account data. ConfirmCancelAndExit asks the user to confirm leaving and, on a true
 * result, navigates to the accounts overview tabbed page. It logs any exception instead of
 * throwing it.
 */
using System;
using System.Threading.Tasks;
using Prism.Navigation;
using RalreLia.Alerts;
using RalreLia.Controls;
using RalreLia.Helpers;
using RalreLia.Services;
using RalreLia.ViewModels;
using Xamarin.Forms;

namespace RalreLia.Pages
{
    public partial class AccountOverviewPageViewModel : ViewModelBase
    {
        public AccountOverviewPageViewModel(INavigationService navigationService) : base(navigationService)
        {
        }

        /// <summary>
        /// The flag and footer change happen before the delay, so both take effect before
        /// SetSelectedAccountData runs.
        /// </summary>
        public override async void OnNavigatedTo(INavigationParameters parameters)
        {
            base.OnNavigatedTo(parameters);
            OrderCardFlowHelper.UpdateOrderCardFlowInProgressFlag(true);
            DependencyService.Get<SytadorRootPageviewModel>().ShowFooter = false;
            // Being async void, the method hands control back to its caller at this await, so
            // navigation carries on while the data loads after 500 ms.
            await Task.Delay(500);
            await SetSelectedAccountData();
        }

        /// <summary>
        /// Async void with its own try/catch, so failures from the alert or navigation do not
        /// escape to the caller.
        /// </summary>
        private async void ConfirmCancelAndExit()
        {
            try
            {
                var result = await ShowAlert("Cancel and exit?", "Select cancel to exit this \ntransfer process.", "Cancel", "Ok");

                // Navigates only when ShowAlert returned true, and passes no navigation
                // parameters.
                if (result)
                    await NavigationService.NavigateAsync(AccountsOverviewTabbedPage.PageName, null, true);
            }
            catch (Exception ex)
            {
                // The exception is logged and not rethrown.
                LogHelpers.LogException(DebugMessages.ErrorOnCodeProcessing, DebugMessages.NavigationStackError, ex);
            }
        }
    }

    /// <summary>
    /// Holds a DeviceRegistrationClient field that the empty constructor leaves null.
    /// </summary>
    public class RegisterDevice
    {
        private DeviceRegistrationClient registrationClient;

        public RegisterDevice()
        {
        }
    }
}
