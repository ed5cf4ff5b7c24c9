/*
 * Sends the send-money authentication requests through the generic Api<AuthenticationResponse>
 * wrapper and reacts to what comes back. The shared Message holds the request, resource and action
 * across calls. The AnswerChallenge overloads first put the challenge on Message.Request and
 * validate it, then ProceedIssued sends it: SetupRequest builds the request, SetupMessage sets the
 * destination, and the shared ProcessResponse runs before the caller's callback. ShowMessages is
 * given to the I/O utility as its error display. AgreeToUserAgreement builds its own Api and sorts
 * the returned terms anomalies into success, error and a terms-error page, navigating from the
 * Caller page.
 */
using Core.Anomalies;
using Core.Consumer.Anomalies;
using Core.Consumer.P2P.Payments;
using Enterprise.Portable.Core;
using Enterprise.Security.Authentication;
using Enterprise.Security.Authentication.Challenges;
using Enterprise.Security.Activities;
using Prism.Navigation;
using Rg.Plugins.Popup.Extensions;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using RalreLia.BillPay.Services;
using RalreLia.Messages;
using RalreLia.Services;
using Enterprise.Security;
using RalreLia.Messages.Responses;
using RalreLia.AccountServices;


namespace RalreLia.SendMoney
{
    partial class SendMoneyClient : ApiClientBase
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public SendMoneyClient(Xamarin.Forms.Page caller = null)
        {
#region Setup for API calls
            // With no page passed in, the current master-detail DetailPage is used, so alerts and
            // navigation always have a page to start from when one is set there.
            Caller = caller ?? RalreLia.ViewModels.MasterDetailPageViewModel.DetailPage;
            // The I/O utility is bound to this Caller, marked as non-merchant, and given
            // ShowMessages as its error display.
            IOHandlingUtility = RalreLia.Utilities.IOHandlingUtility<Enterprise.Security.Authentication.AuthenticationResponse>.GetUtility(
                caller: Caller,
                merchantTransaction: false,
                showError: ShowMessages
            );
#endregion
        }


        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        async Task ProceedIssued(ApiCallback<AuthenticationResponse> success, bool showLoading = true)
        {
            // Each call builds a new Api that reads its request and destination from the shared
            // Message through SetupRequest and SetupMessage.
            var m = new Api<AuthenticationResponse>
            {
                SetRequest = SetupRequest,
                SetDestination = SetupMessage,
                ProcessResponse = (mm, rr) =>
                {
                    // The shared ProcessResponse runs first, so its handling is done before the
                    // caller's success callback sees the same message and response.
                    ProcessResponse(mm, rr);
                    success(mm, rr);
                },
                ShowLoading = showLoading,
            };
            await m.Execute();
        }

        /// <summary>
        /// Checks run in a fixed order, and only the first match acts: replay error, server error,
        /// event error, then the anomalies in Issued.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ShowMessages(Api<AuthenticationResponse> message, AuthenticationResponse response)
        {
            // The code's name is logged first; the finally block still logs the not-authenticated
            // entry and raises the replay error page if that first log throws.
            if (message.JsonResponse?.ResponseCode == CoreStatusCode.ReplayError)
            {
                try
                {
                    ErrorLogger.Instance().LogError(message.JsonResponse.ResponseCode.ToString(), message.JsonResponse);
                }
                finally
                {
                    ErrorLogger.Instance().LogError("User is not authenticated.", message.JsonResponse);
                    ErrorLogger.OnError(null, Utilities.ErrorPage.ReplayError());
                }

                return;
            }

            if (message.JsonResponse?.ResponseCode == CoreStatusCode.ServerError)
            {
                try
                {
                    ErrorLogger.Instance().LogError("ServerError", message.JsonResponse);
                }
                finally
                {

                    // Whichever button is pressed, the alert closes the top popup and then the top
                    // modal page.
                    var alert = new Utilities.WFAlert(
                        AppResources.AlertTitle,
                       AppResources.ServerErrorMessage,
                       AppResources.Ok,
                       AppResources.Cancel,
                       (bool result) =>
                       {
                           if (Caller != null)
                               Caller.Navigation.PopPopupAsync();
                           Caller?.Navigation.PopModalAsync();
                       }
                    );

                    alert.Show();
                }
                return;
            }

            // A non-empty EventError is shown to the user as-is, and the current popup is closed.
            if (!string.IsNullOrEmpty(response.EventError))
            {
                try
                {
                    ErrorLogger.Instance().LogError("EventError", null);
                }
                finally
                {
                    Caller?.DisplayAlert(AppResources.Error, response.EventError, AppResources.Ok);
                    Caller?.Navigation.PopPopupAsync();
                }
                return;
            }

            // A null or empty Issued list means nothing else is shown.
            if (response.Issued == null || response.Issued.Count <= 0)
            {
                return;
            }

            // Each Anomaly is broadcast through MessagingCenter under the Anomaly message key;
            // other entry types are skipped.
            foreach (var type in response.Issued)
            {
                if (type is Anomaly anomaly)
                {
                    Xamarin.Forms.MessagingCenter.Send<Anomaly>(anomaly, Messages.Constants.Message.Anomaly);

                    var a = anomaly.AnomalyMessage.Value;
                    // An anomaly with a message closes the popup and ends the loop, while each one
                    // without a message shows its own server-error alert and the loop goes on. For
                    // example, [no message, message, no message] shows one alert, then closes the
                    // popup and stops.
                    if (!string.IsNullOrEmpty(a))
                    {
                        try
                        {
                            ErrorLogger.Instance().LogError("anomaly.AnomalyMessage.Value", response);
                        }
                        finally
                        {
                            Caller?.Navigation.PopPopupAsync();
                        }
                        break;
                    }
                    else
                    {
                        var alert = new Utilities.WFAlert(
                            AppResources.AlertTitle,
                           AppResources.ServerErrorMessage,
                           AppResources.Ok,
                           AppResources.Cancel,
                           (bool result) =>
                           {
                               Caller?.Navigation.PopModalAsync();
                               ErrorLogger.Instance().LogError("ServerErrorMessage", anomaly);
                           }
                        );

                        alert.Show();

                    }

                }
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void SetupRequest(AuthenticationRequest credentials)
        {
            // Message.Request is replaced with a new request built by AuthenticationUtility.Create
            // from the protected storage, the device and the given credentials.
            Message.Request = RalreLia.Security.Identification.AuthenticationUtility.Create(ProtectedStorage, Device, credentials);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public async Task AnswerChallenge(CredentialsChallenge issued, string answer, ApiCallback<AuthenticationResponse> success)
        {
            // The issued list is replaced with a list holding only this challenge.
            Message.Request.Issued = new List<ExchangeActivity> { issued };

            // The challenge is set first, then validated with the answer, and only then sent.
            Message.Request.Validated(answer);

            await ProceedIssued(success);

        }


        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void SetupMessage(Api<AuthenticationResponse> message)
        {
            // Each Api is pointed at the same resource and action as the shared Message.
            message.Resource = Message.Resource;
            message.Action = Message.Action;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public async Task AnswerChallenge(CredentialsChallenge issued, string principal, string jwtString)
        {
            Message.Request.Issued = new List<ExchangeActivity> { issued };

            // The principal and a one-element token list are passed to Validated. The response
            // goes to ProcessJwt with the loading indicator shown.
            Message.Request.Validated(principal, new List<string> { jwtString });

            await ProceedIssued(ProcessJwt, true);

        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public async Task AgreeToUserAgreement(bool bUserAgreement, bool bShowMessage, string message, AuthenticationRequest credentials, ApiCallback<P2PTermsAcceptedAnomaly> success, ApiCallback error)
        {
            // The agreement flag is recorded on the shared request before the Api is built.
            Message.Request.Validated(bUserAgreement);

            var api = new Api<AuthenticationResponse>
            {

                SetRequest = SetupRequest,
                SetDestination = c =>
                {
                    // This sets the same destination as SetupMessage, written inline.
                    c.Resource = Message.Resource;
                    c.Action = Message.Action;
                },
                ProcessResponse = (m, r) =>
                {
                    ProcessResponse(m, r);

                    // With no issued items, neither success nor error is called.
                    if ((r.Issued == null) || (r.Issued.Count <= 0))
                        return;

                    // Every issued item is handled in turn, so one response can fire several
                    // callbacks. An accepted anomaly goes to success. An exception or not-accepted
                    // anomaly calls error and then opens the terms-error page. Any other type
                    // calls error.
                    foreach (var type in r.Issued)
                    {
                        if (type is P2PTermsAcceptedAnomaly anomaly)
                            success(m, anomaly);
                        else if (type is P2PTermsAcceptedExceptionAnomaly fAnomaly)
                        {
                            if (error != null)
                                error(m, null);

                            Task.Delay(300);

                            // On the main thread, Prism first navigates to the popup terms-error
                            // page. Only if that succeeds and Caller is set is a
                            // SendMoneyTermsErrorView also pushed modally: on Caller when it is
                            // not a DetailPageBase, otherwise on the stored
                            // _socialSecurityNumberPage.
                            Xamarin.Forms.Device.BeginInvokeOnMainThread(async () =>
                            {
                                var Page1 = new RalreLia.SendMoney.Views.SendMoneyTermsErrorView();

                                var result = await RalreLia.ViewModels.ViewModelBase.navigationService.NavigateAsync(RalreLia.Navigation.PageName.PopupNavigationPage + "/" + RalreLia.Navigation.PageName.SendMoneyTermsErrorPage);

                                if (result.Success)
                                {
                                    if (Caller != null)
                                    {
                                        if (Caller is not RalreLia.Detail.DetailPageBase page)
                                        {
                                            await Caller.Navigation.PushModalAsync(Page1);
                                        }
                                        else
                                        {
                                            await RalreLia.ViewModels.MasterDetailPageViewModel._socialSecurityNumberPage.Navigation.PushModalAsync(Page1);
                                        }
                                    }
                                }
                            });
                        }
                        else if (type is P2PTermsNotAcceptedAnomaly nAnomaly)
                        {
                            if (error != null)
                                error(m, null);

                            Task.Delay(300);
                            // This is the same flow as the exception case, except the view is
                            // always pushed on Caller, with no DetailPageBase check.
                            Xamarin.Forms.Device.BeginInvokeOnMainThread(async () =>
                            {
                                var Page1 = new RalreLia.SendMoney.Views.SendMoneyTermsErrorView();

                                var result = await RalreLia.ViewModels.ViewModelBase.navigationService.NavigateAsync(RalreLia.Navigation.PageName.PopupNavigationPage + "/" + RalreLia.Navigation.PageName.SendMoneyTermsErrorPage);

                                if (result.Success)
                                    await Caller.Navigation.PushModalAsync(Page1);
                            });
                        }
                        else
                            error(m, null);
                    }

                },
                ShowLoading = true,
            };

            await api.Execute();
        }
    }

}
