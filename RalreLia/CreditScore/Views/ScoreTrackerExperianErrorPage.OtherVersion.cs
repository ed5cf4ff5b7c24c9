/*
 * Handles the callback carrying a credit score response. On success it queues a UI update on the
 * main thread. On failure it builds an error text from the response and shows it in a dialog. If
 * anything in that handling throws, a message stored in the application properties is shown
 * instead.
 */
using System;
using Xamarin.Forms;
using Rg.Plugins.Popup.Extensions;
using RalreLia.CreditScore.ViewModels;
using RalreLia.Services;
using Enterprise;
using RalreLia.Marketing;
using Bank.Vendors.CSID.Score;
using Bank.Vendors.CSID.Authentication;

using static RalreLia.Common.Enums.Status;
using static RalreLia.Common.Enums;
using Bank.Vendors.CSID.Plans;
using RalreLia.CreditScore;
using RalreLia.Common.Popups;

namespace RalreLia.CreditScore.Views {
    public partial class ScoreTrackerExperianErrorPage : ContentPage {

		public ScoreTrackerExperianErrorPage() {
			InitializeComponent();
		}

		void UpdateUI() {
			Device.BeginInvokeOnMainThread(() => {
			});
		}

		internal void CreditScoreReturned(Api<CreditScoreResponse> message, CreditScoreResponse response) {

			try {
				if (message.Status == ResultStatus.Success) {

					UpdateUI();
				} else {
					string message1 = "There was a cost issue.";
					// A non-empty Error from the response replaces the default text.
					if (!string.IsNullOrEmpty(message.Response.Response.Error)) {
						message1 = message.Response.Response.Error;
					}
					// Error codes override the Error text, so codes "A" and "B" are shown on two
					// separate lines.
					if (message.Response.Response.ErrorCodes.Length > 0) {
						message1 = string.Join(Environment.NewLine, message.Response.Response.ErrorCodes);
					}

					// Whichever answer the user picks, the callback pops the top popup.
					new SytadorDialogPopup(null, "Error", message1, SytadorDialogType.YesNo, async (result) => {
						await Navigation.PopPopupAsync();
					}).Show();
				}
			} catch (Exception e) {
				// on error for score an old error message should be displayed
				new SytadorDialogPopup(null, "Error", Application.Current.Properties[Constants.ExperianErrorMessage].ToString(), SytadorDialogType.YesNo, async (result) => {
					await Navigation.PopPopupAsync();
				}).Show();
				return;
			}
		}
	}
}
