/*
 * Exposes e-statement summary, listing, detail, enrollment-status and enrollment calls as async
 * methods that hand work to the inherited Get and Post helpers, passing along the caller's success
 * callback and a showLoading flag. The constructor records the owning Page in Caller before any
 * call is made. Some methods pass an explicit route string to the helper, while others pass only
 * the callback and payload.
 */
using System;
using System.Threading.Tasks;
using Bank.Online;
using Bank.Online.Accounts;
using Bank.Online.Accounts.Statements;
using RalreLia.Helpers;
using RalreLia.Services;
using Xamarin.Forms;

namespace RalreLia.Statements
{
    partial class EStatementsClient : ApiClientBase
    {

        internal EStatementsClient(Page caller) : base()
        {
            Caller = caller;
             
        }

        /// <summary>
        /// The optional finalize callback is forwarded to Get as given, so omitting it passes the
        /// type's default.
        /// </summary>
        public async Task LoadEStatementsSummary(ApiCallback<OnlineSummaryResponse> success, bool showLoading = false, ApiCallback<OnlineSummaryResponse> finalize = default)
        {
            await Get(success, showLoading, finalize);
        }

        public async Task LoadAvailableEStatements(int id, ApiCallback<EStatementSearchResponse> success, bool showLoading = false)
        {
            EStatementsRequest request = new EStatementsRequest
            {
                CustomerId = "phone",
                AccountId = id
            };
            await Get(success, showLoading);
        }

        public async Task LoadEStatement(int account, string statement, bool download, ApiCallback<EStatementResponse> success, bool showLoading = false)
        {
            EStatementsRequest request = new EStatementsRequest
            {
                CustomerId = "phone",
                AccountId = account,
                Statement = statement,
                Download = download
            };
            // Interpolating the bool gives "True" or "False", so account 12, statement "abc" and
            // download true produce "rest/accounts/eStatements/12/statement/abc/True/details".
            await Get($"rest/accounts/eStatements/{request.AccountId}/statement/{request.Statement}/{request.Download}/details", success, showLoading);
        }

        public async Task GetEStatementsEnrollmentStatus(ApiCallback<EStatementSummaryResponse> success, bool showLoading = false)
        {
            await Get(success, showLoading);
        }

        public async Task EnrollInEStatements(PaperlessEnrollmentRequest request, ApiCallback<PaperlessEnrollmentResponse> success, bool showLoading = false)
        {
            await Post(success, request, showLoading);
        }

        public async Task SimpleEnrollment (EStatementUpdateRequest request, ApiCallback<EStatementUpdateResponse> success, bool showLoading = false)
        {
            // Unlike EnrollInEStatements, this passes an explicit route first, with the request
            // before the callback.
            await Post("rest/accounts/eStatements/paperless/enroll", request, success,showLoading);
        }
    }
}
