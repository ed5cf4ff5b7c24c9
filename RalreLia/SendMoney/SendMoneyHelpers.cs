/*
 * Static helpers for the send-money flow. One starts a money request to a phone number taken from
 * an error text once the user confirms. The other opens the account selector popup and stores the
 * chosen account on the view model.
 */
using Core.Anomalies;
using Core.Consumer.P2P.Exchange;
using Core.Consumer.P2P.Financials;
using Core.Consumer.P2P.Payments;
using Core.Consumer.P2P.Recipients;
using Core.Consumer.P2P.Request;
using Core.Consumer.P2P.Wallets;
using Core.Enumerations.Consumer;
using Enterprise.Portable.Exceptions;
using Enterprise.Security.Authentication;
using Newtonsoft.Json;
using Prism.Navigation;
using System;
using System.Threading.Tasks;
using RalreLia.Analytics;
using RalreLia.SendMoney.ViewModels;
using RalreLia.Utilities;
using RalreLia.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace RalreLia.SendMoney
{
    public static partial class SendMoneyHelpers
    {
        public static async Task RequestMoneyToNewUser(string error, Core.Anomalies.Anomaly anomaly)
        {
            // The number is "+1" plus the text between the first and second '+' in error. For
            // example, "x +5551234567" gives "+15551234567".
            string mobileNumber = "+1" + error.Split('+')[1];
            var message = string.Format(AppResources.NonZelleUserRequestMessage, GetUserNameOfCurrentUser(), GetFormattedPhoneNumber(mobileNumber));
            var response = await Helper.DisplayDisclosureAlert(AppResources.ZelleMoneyRequestTitle, message, "Cancel", AppResources.Continue);
            // The request is sent only when the user picks Continue, and it uses the same message
            // that was shown in the alert.
            if (response)
            {
                await RequestMoneyToNewUserProcess.ExecuteNonZelleMoneyRequest(mobileNumber, message, false);
            }
        }

        private static async Task ShowDialog(ViewModelBase viewModuleBase, string title, string acceptText, object objectParam)
        {
            // The view model's P2P accounts, the title, the accept text, the checkmark settings
            // and objectParam are all handed to the selector page.
            var navigationResult = await ViewModelBase.navigationService.NavigateAsync(Navigation.PageName.PopupNavigationPage + Constants.Navigation.NavigationSeparator + Navigation.PageName.SendMoneyAccountSelectorPage, new NavigationParameters()
                {
                    { "P2PAccounts",  viewModuleBase._p2PAccounts },
                    { "Title", title },
                    { "SelectedCheckmarkIsVisible", false },
                    { "CheckmarkIsVisible", true },
                    { "AcceptText", acceptText },
                    { "ObjectParam", objectParam }
            });

            if (navigationResult.Success)
            {
                var parameters = navigationResult.Parameters;
                // The selection is stored only when the result comes back in Back mode. The
                // AccountIdSelected value is cast to Account, so a value of any other type throws
                // here.
                bool parameterFlag = parameters.GetNavigationMode() == NavigationMode.Back;
                if (parameterFlag)
                {
                    var result = parameters["AccountIdSelected"];
                    viewModuleBase._accountSelected = (Core.Banking.Accounts.Account)result;
                    return;
                }
            }
        }

    }
}
