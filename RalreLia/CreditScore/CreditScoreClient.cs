/*
 * Wraps two requests made through the ApiClientBase ExecuteAsync helper. The first fetches an
 * online summary and passes it to the caller's callback. The second requests credit score data
 * with the authenticated token and copies the response into shared state on
 * BaseApp.Current.MainActivity before calling back. Both can show a loader first and hide it in
 * the default finalize delegate. A caller-supplied finalize replaces that delegate, so the caller
 * must then hide the loader itself.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using RalreLia.Services;
using Core.Enterprise.Api.Models.CreditScore;
using Core.Enterprise;
using Bank.Vendors.CSID;
using Bank.Vendors.CSID.Enrollment;
using Bank.Online;
using Xamarin.Forms;
using Bank.Vendors.CSID.Score;
using Bank.Security;
using RalreLia.MyMenu;

namespace RalreLia.CreditScore
{
    internal class CreditScoreClient : ApiClientBase
    {
        public CreditScoreClient(Page caller) : base(caller)
		{
		}

		public async Task GetOnlineSummary(ApiCallback<OnlineSummaryResponse> success, bool showLoading = false, ApiCallback<OnlineSummaryResponse> finalize = null)
		{
			if (showLoading)
				ShowLoader();

			// The summary request carries no fields, and the success lambda only forwards the
			// model and response.
			await ExecuteAsync<OnlineAPI>(new OnlineSummaryRequest()
			{
			}, (m, r) =>
			{
				// A null success callback is allowed; the response is then ignored.
				if (success != null)
					success(m, r);
			},
			finalize ?? delegate (Api<OnlineSummaryResponse> m, OnlineSummaryResponse r)
			{
				if (showLoading)
					HideLoader();
            });
        }

        public async Task GetScore(ApiCallback<CreditScoreResponse> success,  bool showLoading = false, ApiCallback<CreditScoreResponse> finalize = null)
        {
            if (showLoading)
                ShowLoader();

            // The token from GetAuthenticatedToken is the only request field.
            await ExecuteAsync<CreditScoreAPI>(new CreditScoreRequest()
            {
                AccessToken = GetAuthenticatedToken()

            }, (m, r) =>
            {
                // If Secure is null or reports no authentication, no state is written, success is
                // not called, and an alert is shown instead.
                if (r.Secure != null && r.Secure.Security.IsAuthenticated)
                {
                    // Each field is overwritten from the response even when the response value is
                    // null, replacing whatever an earlier call stored.
                    BaseApp.Current.MainActivity.Points = r.CreditScorePoints;
                    BaseApp.Current.MainActivity.ReferralCode = r.ReferralCode;
                    BaseApp.Current.MainActivity.UserSSN = r.UserSSN;
                    BaseApp.Current.MainActivity.PlaidIdProcessComplete = r.PlaidIdProcessComplete;
                    BaseApp.Current.MainActivity.AcceptedTermsForCreditScore = r.AcceptedTermsForCreditScore;
                    BaseApp.Current.MainActivity.CSIDControlQuestionsFailed = r.CSIDControlQuestionsFailed;
                    BaseApp.Current.MainActivity.CreditScoreData = r.CreditScoreData;
                    BaseApp.Current.MainActivity.UserAccessToken = r.UserAccessToken;
                    BaseApp.Current.MainActivity.UserAccessTokenSaveResponse = r.UserAccessTokenSaveResponse;
                    BaseApp.Current.MainActivity.CSISEnrollmentNonce = r.CSISEnrollmentNonce;
                    BaseApp.Current.MainActivity.CSISEnrollResponse = r.CSISEnrollResponse;
                    BaseApp.Current.MainActivity.CreditScoreEnrollmentEligibilityResponse = r.CreditScoreEnrollmentEligibilityResponse;

                    if (r.CreditScoreData != null)
                    {
                        List<Bank.Vendors.CSID.Score.CreditScore> CreditScoreList;
                        // Only F01 and V02 are handled. Any other algorithm code, or an empty item
                        // list, leaves CreditScores and CreditScore as they were.
                        switch (r.CreditScoreData.Algorithm)
                        {
                            case "F01":
                                {
                                    if (r.CreditScoreData.FICOScoreItems != null && r.CreditScoreData.FICOScoreItems.Count() > 0)
                                    {
                                        // Sorting ascending by Date puts the newest item last. For
                                        // example, items dated 1, 3 and 2 sort to 1, 2, 3, and the
                                        // score of the item dated 3 becomes CreditScore. The
                                        // Count() > 0 check keeps LastOrDefault from returning
                                        // null here.
                                        CreditScoreList = r.CreditScoreData.FICOScoreItems.OrderBy(x => x.Date).ToList();
                                        BaseApp.Current.MainActivity.CreditScores = CreditScoreList;
                                        BaseApp.Current.MainActivity.CreditScore = CreditScoreList.LastOrDefault().Score;
                                    }
                                    break;
                                }
                            case "V02":
                                {
                                    if (r.CreditScoreData.VantageScoreItems != null && r.CreditScoreData.VantageScoreItems.Count() > 0)
                                    {
                                        // The same newest-last ordering is applied to the
                                        // VantageScore items.
                                        CreditScoreList = r.CreditScoreData.VantageScoreItems.OrderBy(x => x.Date).ToList();
                                        BaseApp.Current.MainActivity.CreditScores = CreditScoreList;
                                        BaseApp.Current.MainActivity.CreditScore = CreditScoreList.LastOrDefault().Score;
                                    }
                                    break;
                                }
                        }
                    }

                    // Success runs only after every shared field is updated, so the callback can
                    // read the new values from MainActivity.
                    if (success != null)
                        success(m, r);
                }
                else
                {
                    DialogHelpers.ShowAlert(BaseApp.Current.CurrentPage, "User is not authenticated", "RalreLia.CreditScore.CreditScoreClient.GetScore");
                }
            },
            finalize ?? delegate (Api<CreditScoreResponse> m, CreditScoreResponse r)
            {
                // showLoading is captured from the call, so the loader is hidden only if this call
                // showed it.
                if (showLoading)
                    HideLoader();
            });
        }
    }
}
