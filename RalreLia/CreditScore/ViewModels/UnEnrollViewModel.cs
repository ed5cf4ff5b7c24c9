/*
 * Wires the un-enroll page's FAQ, terms, close and un-enroll commands to modal navigation and to a
 * credit score un-enroll request. Un-enrolling turns the busy state on and sends the request with
 * UnEnrollUser as its callback. The callback clears busy, then either records the un-enrollment
 * and replaces the modal with the error page, or shows the error in a toast.
 */
using Bank.Vendors.CSID.Enrollment;
using Prism.Commands;
using System;
using static RalreLia.Constants;
using RalreLia.Controls;
using RalreLia.CreditScore.Constants;
using RalreLia.CreditScore.Models;
using RalreLia.CreditScore.Services;
using RalreLia.CreditScore.Views;
using RalreLia.Services;
using Xamarin.CommunityToolkit.Extensions;
using Xamarin.CommunityToolkit.ObjectModel;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace RalreLia.CreditScore.ViewModels
{
    public partial class UnEnrollViewModel :BaseCreditScoreViewModel
    {
        private bool didUserUnEnroll;        

        public bool DidUserUnEnroll { set => didUserUnEnroll = value; }

        public UnEnrollViewModel(INavigation nav, UnEnrollPage unEnrollPage)
        {
            unEnrollPage.FAQTap.Command = new AsyncCommand(async () => {
                var page = new FAQPage();
                await Services.NavigationService.PushModalAsync(page);
            });

            unEnrollPage.TermsTap.Command = new AsyncCommand(async () =>
            {
                var page = new TermsOfServicePage();
                await Services.NavigationService.PushModalAsync(page);
            });

            unEnrollPage.OnCloseClickCommand = new DelegateCommand(async () => {
                // The close path asks for confirmation first and un-enrolls only when the alert
                // returns false; the Yes label is passed as the last button.
                var result = await CCPage.DisplayAlertAsync(ScoreTrackerConstants.DoYouWantToUnEnrollTitle, ScoreTrackerConstants.DoYouWantToUnEnrolMessage, ScoreTrackerConstants.No, ScoreTrackerConstants.Yes);
                if (!result)
                {
                    var client = new CreditScoreClient();

                    await ToggleBusyAsync();

                    // Completion is handled in UnEnrollUser, not here, so this lambda returns
                    // while busy is still on.
                    client.UnEnroll(UnEnrollUser);
                }
            });

            // Unlike close, this command un-enrolls without asking for confirmation.
            unEnrollPage.UnEnrollCommand = new AsyncCommand(async () => {
                var client = new CreditScoreClient();

                await ToggleBusyAsync();

                client.UnEnroll(UnEnrollUser);
            });

            unEnrollPage.NoThanksTapCommand = new AsyncCommand(async () => {
            });
        }
        private void UnEnrollUser(Api<CreditScoreEnrollmentResponse> message, CreditScoreEnrollmentResponse response)
        {
            ToggleBusyAsync(busy: false);

            // A null Error means success; the current modal is popped before the error page is
            // pushed, and neither call is awaited.
            if (message.Error is null)
            {
                didUserUnEnroll = true;
                Services.NavigationService.GoBackModalAsync();
                var errorPage = new ScoreTrackerExperianErrorPage();
                Services.NavigationService.PushModalAsync(errorPage);
            }
            else
            {
                Toaster.DisplayWebApiErrorToast(message.Error.Content.ToString());
            }
        }
    }
}
