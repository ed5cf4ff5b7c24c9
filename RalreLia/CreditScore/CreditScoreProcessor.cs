/*
 * Stores a finished credit score response in the shared application context. When the response's
 * Source is "SecondaryBackup", it also flags that origin and shows a not-enrolled message on the
 * credit score page. The constructor hands the calling page to the shared CSIDService.
 */
using Prism.Navigation;
using RalreLia.CreditScore.Views;
using RalreLia.Services;
using Bank.Vendors.CSID;
using Bank.Vendors.CSID.Factors;
using Bank.Views;
using Xamarin.Forms;
using RalreLia.CreditScore.Services;
using RalreLia.Controls;
using System.Net.Http;
using Bank.Models;
using Bank.Network;
using RalreLia.CreditScore.ViewModels;

namespace RalreLia.CreditScore
{
	public class CreditScoreProcessor : StackLayout
	{
		/// <summary>
		/// Each new instance overwrites the caller page held by the shared service.
		/// </summary>
		public CreditScoreProcessor (Page _caller)
		{
			CSIDService.Shared.CallerPage = _caller;
		}

		internal void CreditScoreReturned (RalreLia.Services.Api<Bank.Vendors.CSID.Score.CreditScoreResponse> message, Bank.Vendors.CSID.Score.CreditScoreResponse response)
		{
		}

        internal void CreditScoreReturnedFinalized(RalreLia.Services.Api<Bank.Vendors.CSID.Score.CreditScoreResponse> message, Bank.Vendors.CSID.Score.CreditScoreResponse response)
		{
            // A null response leaves the application context unchanged.
            if (response != null)
            {
                if (response.Source == "SecondaryBackup")
                {
                    ApplicationContext.Shared.CreditScoreAvailableFromSecondaryBackup = true;
                }
                // Only the first listed score is kept, and a null Score is stored as an empty
                // string.
                ApplicationContext.Shared.CreditScore = response.ConsumerCreditScoresList[0].Score ?? "";

				if(response.Source == "SecondaryBackup")
                {
					var credScorePage = PageRepo.GetPage(Pages.CreditScorePage) as CreditScorePage;

					// The as cast gives null when the repository returns no CreditScorePage, and
					// then the message is skipped.
					if(credScorePage != null)
                    {
						credScorePage.SetCreditScoreMessage(AppStrings.CreditScore_NotEnrolled_SecondaryBackup_Message);
                    }
				}
            }
		}

		void HandleToggled (object senderx, bool argx)
		{
		}
	}
}
