/*
 * Account calls over the shared API client, each tied to the Page passed to its constructor.
 * Refresh and RefreshAccountSummary call Get without a path, hand each response to
 * Metrics.Instance.UpdateAccount before the caller's success callback, and pass showLoading and
 * finalize through to Get. Account details and transaction searches build their path from the
 * account id.
 */
using System;
using System.Threading.Tasks;
using Bank.Online;
using Bank.Online.Accounts;
using RalreLia.Helpers;
using Xamarin.Forms;

namespace RalreLia.Services
{
    class AccountClient : ApiClientBase
    {

        internal AccountClient(Page caller) : base()
        {
            Caller = caller;
        }

        internal AccountClient(Page caller, bool ShowLoading)
        {
            Caller = caller;
        }

        public async Task Refresh(ApiCallback<OnlineSummaryResponse> success, bool showLoading = false, ApiCallback<OnlineSummaryResponse> finalize = default)
        {
            await Get((m, r) =>
            {
                Metrics.Instance.UpdateAccount(r);
                // The first value Get passes to this callback is dropped, so success always
                // receives null as its first argument.
                success?.Invoke(null, r);
            }, showLoading, finalize);
        }

        public async Task RefreshAccountSummary(ApiCallback<AccountSummaryResponse> success, bool showLoading = false, ApiCallback<AccountSummaryResponse> finalize = default)
        {
            await Get((m, r) =>
            {
                Metrics.Instance.UpdateAccount(r);
                success?.Invoke(null, r);
            }, showLoading, finalize);
        }

        public async Task LoadAccountDetails(int id, ApiCallback<AccountResponse> success)
        {
            // Metrics is not updated here; success receives Get's response directly.
            await Get($"rest/accounts/{id}/", success);
        }

        public async Task LoadAccountTransactions(int id, TransactionSearchCriteria criteria, ApiCallback<TransactionSearchResponse> success, bool showLoading = false)
        {
            await Post($"rest/accounts/{id}/transactions/search/", criteria, success, showLoading);
        }
    }
}
