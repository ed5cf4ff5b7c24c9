/*
 * Wraps three debit-card service calls. Each method builds an endpoint from ApiMethods, attaches a
 * debug handler, sends it through Api<T>.Request with this client, and passes the typed result to
 * the caller's callback via parseResponse. The callback path is entered only when the response
 * reports IsSuccess; on failure the method simply completes.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Bank.Online;
using Bank.Online.DebitCards;
using Bank.Online.Enrollment;
using Bank.Online.Enums;
using Enterprise.Portable.DebitCard;
using Enterprise.ServiceModel;
using Enterprise.ServiceModel.Client;
using Prism.Navigation;
using Rg.Plugins.Popup.Extensions;
using RalreLia.ApplyingFunds.StopPayments.Views;
using RalreLia.Dialogs;
using RalreLia.DebitCards.Views;
using RalreLia.Services;
using RalreLia.Services.Logging;
using RalreLia.Views;
using Xamarin.Forms;

namespace RalreLia.DebitCards
{
    internal partial class DebitCardClient : ApiClientBase
    { 
        public DebitCardClient(Page caller) : base(caller) { }

        public async Task GetSummary(ApiCallback<OnlineSummaryResponse> success, bool showLoading = true)
        {

            // The emergency-lock flag travels as the string "true". Only the Arguments map of this
            // request is used, and it is handed to the endpoint builder.
            var request = new DebitCardRequest
            {
                Arguments = new Dictionary<string, string>
                {
                    { "IsEmergencyCardLock", "true" }
                }
            };
            var method = ApiMethods.DebitCardSummaryWithArgsSimple(this.settings.UserIdentityValue,
                null,
                request.Arguments);

            var h = debugHandler(nameof(this.GetSummary), method);
            var response = await Api<OnlineSummaryResponse>.Request(this, h, true, showLoading).CallApi(method);
            if (response.IsSuccess)
            {
                // Wrapping success in a lambda lets a null callback pass here; the other methods
                // hand success straight to parseResponse.
                await parseResponse(response, (r) =>
                {
                    if (success != null) success(response.Message, r);
                });
            }
        }

        public async Task AddPersonalization(DebitCardManagementRequest request,  ApiCallback<DebitCardResponse> success, bool showLoading = true)
        {
            var method = ApiMethods.DebitCardPvtTransferCreate(this.settings.UserIdentityValue);
            var h = debugHandler(nameof(this.AddPersonalization), method);
            var response = await Api<DebitCardResponse>.Request(this, h, true, showLoading).CallApi(method, request);
            if (response.IsSuccess)
            {
                await parseResponse(response, success);
            }
        }
        
        public async Task EnrollPersonalization(DebitCardManagementEnrollmentRequest request, ApiCallback<EnrollmentResponse> success, bool showLoading = true)
        {
            // The endpoint is keyed by the request's own UserIdentifier, not the stored settings
            // identity used by the other calls.
            var method = ApiMethods.EnrollDebitCardManagement(request.UserIdentifier);
            // The debug handler is labeled with the class name rather than the method name.
            var h = this.debugHandler(this.GetType().Name, method);
            var response = await Api<EnrollmentResponse>.Request(this, h, true, showLoading).CallApi(method, request);
            // Runs before the IsSuccess check, so failed calls are logged too.
            Debug.Log("method: edcm", "url: {0}".format(method.Url), "http: {0}".format(method.HttpMethod.Method), "response: {0}".format(response.IsSuccess));
            if (response.IsSuccess)
            {
                await parseResponse(response, success);
            }
        }
    }
}
