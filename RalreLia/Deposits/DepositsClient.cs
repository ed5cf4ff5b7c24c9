/*
 * Fetches deposit data for the signed-in user. Each method builds an ApiMethods endpoint from
 * settings.UserIdentityValue, plus an id or filters where given, wraps it in a debug handler, and
 * sends it through Api<T>.Prepare with this client. The parsed result goes to the caller's
 * callback only when IsSuccess is set. The two list queries send a ResponsePaging object as the
 * request body so results can be paged. The id and profile queries send no body, and GetTerms
 * sends the supplied DepositRequest.
 */
using System.Threading.Tasks;
using System;
using Enterprise.ServiceModel;
using RalreLia.Services;
using Xamarin.Forms;
using Bank.Online;
using Bank.Online.Deposits;
using Bank.Online.Enums;
using SkiaSharp;
using Bank.Online.Services;
using Enterprise.ServiceModel.Client;
using RalreLia.Services.Logging;

namespace RalreLia.Deposits
{
    internal class DepositsClient : ApiClientBase
    {
        public DepositsClient(Page caller) : base(caller) { }

        public async Task GetMostRecent(ApiCallback<DepositSearchResponse> success, ResponsePaging paging, bool showLoading = true)
        {
            var method = ApiMethods.DepositMostRecent(settings.UserIdentityValue);
            var h = debugHandler(nameof(GetDepositDates), method);
            // Paging is the only body; unlike in GetAll, the endpoint itself carries no filters.
            var response = await Api<DepositSearchResponse>.Prepare(this, h, true, showLoading).CallApi(method, paging);
            if (response.IsSuccess)
            {
                this.parseResponse(response, success);
            }
        }

        public async Task GetAll(DepositSearchCriteria criteria, ApiCallback<DepositSearchResponse> success, ResponsePaging paging, bool showLoading = true)
        {
            // Filters go into the endpoint built from criteria, so a null criteria throws here
            // before any request is sent.
            var method = ApiMethods.DepositHistory(settings.UserIdentityValue, criteria.Filters);
            var h = debugHandler(nameof(GetAll), method);
            var response = await Api<DepositSearchResponse>.Prepare(this, h, true, showLoading).CallApi(method, paging);
            if (response.IsSuccess)
            {
                this.parseResponse(response, success);
            }
        }

        public async Task GetUserDeposit(String id, ApiCallback<DepositResponse> success, bool showLoading = true)
        {
            // The deposit id is part of the endpoint, and no body is sent.
            var method = ApiMethods.DepositHistoryWithId(this.settings.UserIdentityValue, id);
            var h = debugHandler(nameof(GetUserDeposit), method);
            var response = await Api<DepositResponse>.Prepare(this, h, true, showLoading).CallApi(method);
            if (response.IsSuccess)
            {
                await parseResponse(response, success);
            }
        }

        public async Task GetDepositDates(String id, ApiCallback<DepositResponse> success, bool showLoading = true)
        {
            // Same endpoint shape as GetUserDeposit but the dates variant, and the result type is
            // also DepositResponse.
            var method = ApiMethods.DepositHistoryWithIdDates(this.settings.UserIdentityValue, id);
            var h = debugHandler(nameof(GetDepositDates), method);
            var response = await Api<DepositResponse>.Prepare(this, h, true, showLoading).CallApi(method);
            if (response.IsSuccess)
            {
                this.parseResponse(response, success);
            }
        }

        public async Task GetTerms(DepositRequest request, ApiCallback<DepositResponse> success, bool showLoading = true)
        {
            // The caller's DepositRequest becomes the body, while the user identity selects the
            // endpoint.
            var method = ApiMethods.DepositTerms(this.settings.UserIdentityValue);
            var h = debugHandler(nameof(GetTerms), method);
            var response = await Api<DepositResponse>.Prepare(this, h, true, showLoading).CallApi(method, request);
            if (response.IsSuccess)
            {
                await parseResponse(response, success);
            }
        }


        public async Task GetProfile(ApiCallback<DepositProfileResponse> success, bool showLoading = true)
        {
            // The profile lookup uses the GetMyProfile endpoint but is parsed as
            // DepositProfileResponse.
            var method = ApiMethods.GetMyProfile(this.settings.UserIdentityValue);
            var h = debugHandler(nameof(this.GetProfile), method);
            var response = await Api<DepositProfileResponse>.Prepare(this, h, true, showLoading).CallApi(method);
            if (response.IsSuccess)
            {
                await parseResponse(response, success);
            }
        }
    }
}
