/*
 * View model for the popup where the user accepts the send-money terms. Submit sends the agreement
 * through SendMoneyClient, and Cancel navigates back, passing objectParam when it is set.
 * OnNavigatedTo copies the UrlPath parameter into Url for the page.
 */
using Core.Anomalies;
using Core.Consumer.P2P.Payments;
using Enterprise.Portable.Exceptions;
using Enterprise.Security.Authentication;
using Prism.Events;
using Prism.Navigation;
using Prism.Services;
using System;
using System.Threading.Tasks;
using RalreLia.Analytics;
using RalreLia.Navigation;
using RalreLia.Security.Identification;
using RalreLia.Security.SecureStorage;
using RalreLia.Security;
using RalreLia.Services;
using RalreLia.Utilities;
using RalreLia.ViewModels;
using RalreLia.Views;
using Xamarin.CommunityToolkit.ObjectModel;
using Xamarin.Forms;
using RalreLia.AccountServices;

namespace RalreLia.SendMoney.ViewModels
{
    public partial class SendMoneyAcceptTermsPopupPageViewModel : ViewModelBase
    {
        private AsyncCommand? submitCommand;

        /// <summary>
        /// Set once in the constructor; the private setter still raises property change through
        /// SetProperty.
        /// </summary>
        public AsyncCommand? SubmitCommand
        {
            get => submitCommand;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            private set => SetProperty(ref submitCommand, value);
        }
        private AsyncCommand? cancelCommand;

        public AsyncCommand? CancelCommand
        {
            get => cancelCommand;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            private set => SetProperty(ref cancelCommand, value);
        }
        /// <summary>
        /// Url stays empty until navigation supplies a UrlPath.
        /// </summary>
        private string url = string.Empty;

        private readonly SendMoneyClient client;

        private readonly RalreLia.AccountServices.UserProfileClient userClient;

        /// <summary>
        /// When it is non-null, Cancel returns it to the previous page under the ObjectParam key.
        /// </summary>
        private object objectParam = null!;

        public string Url
        {
            get => url;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set => SetProperty(ref url, value);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public SendMoneyAcceptTermsPopupPageViewModel(INavigationService navigationService)
        : base(navigationService)
        {
            // No page is passed, so the client falls back to the master-detail DetailPage.
            client = new SendMoneyClient();
            userClient = new UserProfileClient(this);
            SubmitCommand = new AsyncCommand(ExecuteSubmitCommand);
            CancelCommand = new AsyncCommand(ExecuteCancelCommand);
        }

        private async Task ExecuteSubmitCommand()
        {
            // Acceptance is always sent as true with null credentials. The result goes to
            // UserAgreementSubmittedSucceeded or UserAgreementSubmittedFailed.
            await client.AgreeToUserAgreement(
                bUserAgreement: true,
                bShowMessage: true,
                message: AppResources.UserAgreementSubmitted,
                credentials: null,
                success: UserAgreementSubmittedSucceeded,
                error: UserAgreementSubmittedFailed);
        }

        private async Task ExecuteCancelCommand()
        {
            if (objectParam != null)
            {
                var parameters = new NavigationParameters()
                    {
                        {"ObjectParam", objectParam }
                    };
                await navigationService.GoBackAsync(parameters, null, false);
            }
            else
            {
                await navigationService.GoBackAsync();
            }
        }

        public override void OnNavigatedTo(INavigationParameters parameters)
        {
            if (parameters != null)
            {
                // Url changes only when the key is present; the value is cast to string.
                if (parameters.ContainsKey("UrlPath"))
                {
                    Url = (string)parameters["UrlPath"];
                }

            }
        }

    }
}
