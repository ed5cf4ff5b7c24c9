/*
 * Shows the credit score terms and handles the user's choice. The toolbar button goes to the
 * credit score page by an absolute route. Accepting asks CSIDService to accept the terms and hands
 * AcceptedTerms as the callback for the reply. A reply from the "SecondaryBackup" source opens a
 * maintenance error dialog. Any other non-null reply records acceptance in app settings before
 * CSIDService picks the next page.
 */
using System;
using Bank.Models;
using Bank.Services;
using Bank.Telemetry;
using Bank.Vendors.CSID.Enrollment;
using Prism.Navigation;
using RalreLia.CreditScore.ViewModels;
using RalreLia.Services;
using Bank;
using Xamarin.CommunityToolkit.Effects;
using Bank.Network;
using Xamarin.Forms;
using Bank.ViewModels;
using Bank.Vendors.CSID;
using Bank.Views;
using RalreLia.Controls;
using RalreLia.Helpers;

namespace RalreLia.CreditScore.Views
{
    public class CreditScoreTermsPage : BaseTermsAcceptPage
    {
        public CreditScoreTermsPage(string serverURL)
        {
            BuildPage(RalreLia.Constants.NewCreditScoreTermsMessage, serverURL, new Thickness(0), 120, "Accept", AppStrings.Close);
        }

        public override async void Toolbar_BlockingClickedAsync(object sender, EventArgs e)
        {
            // The leading "/" makes this an absolute Prism route, which replaces the navigation
            // stack instead of pushing onto it.
            var route = "/" + PageNames.CreditScorePage;
            await NavigationService.NavigateAsync(route);
        }

        public override async void Next_BlockingClickedAsync(object sender, EventArgs e)
        {
           // Nothing is awaited here; the outcome arrives later through AcceptedTerms.
           CSIDService.Shared.AcceptTerms(this.AcceptedTerms);
        }

        private void AcceptedTerms(RalreLia.Services.Api<CreditScoreEnrollmentResponse> message, CreditScoreEnrollmentResponse response) 
		{
            // A null response is ignored, so the user stays on this page with no feedback.
            if(response != null)
            {
                // Exact, case-sensitive match; any other source counts as success.
                if(response.Source == "SecondaryBackup")
                {
                    var dialog = new SytadorDialogPage("Sorry, we are currently performing some maintenance. Your score will be available after the maintenance has been completed. Please check again in the next 4 hours.", new DialogButtonInfo(AppStrings.Close, new Command(async () =>
                    {
                        await NavigationService.GoBackToRootAsync();
                    })));

                    dialog.SetChallengeInformation("Error", "");

                    // Back navigation is blocked, so the dialog's Close command, which returns to
                    // the root page, is how the user leaves.
                    dialog.CanNavigateBack = false;
                    dialog.Layout.IsVisible = false;
                    dialog.layoutContentGrid.IsVisible = true;

                    dialog.SetDialogIcon(RalreLia.Controls.IconTypes.Error);

                    // The dialog instance goes to the nested route as a navigation parameter; this
                    // call is not awaited.
                    NavigationService.NavigateAsync(PageNames.SytadorDialogPageNestedNavRoute, new NavigationParameters { { PageParameters.Dialog, dialog } });
                }
                else
				{
					ApplicationContext.Current.AppSettings.HasAcceptedCreditScoreTerms = true;

					CSIDService.CheckNavigation();
				}
            }
        }

        private void OnDialogClosed(object sender, SytadorDialogEventArgs e)
        {
        }
    }
}
