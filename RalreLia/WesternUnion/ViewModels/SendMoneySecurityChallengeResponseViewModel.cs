/*
 * Handles the security-challenge step of sending money: the continue handler sends the stored
 * access code through the shared transfer helper. On a "valid" reply it opens the confirmation
 * page modally, otherwise it shows an inline access-code error. A busy flag stops repeated clicks
 * from starting overlapping submissions.
 */
using Acr.UserDialogs;
using Bank.Online.WesternUnion;
using Dna;
using System;
using RalreLia.WesternUnion.Views;
using Xamarin.Forms;

namespace RalreLia.WesternUnion.ViewModels
{
    public class SendMoneySecurityChallengeResponseViewModel : BaseWesternUnionViewModel
    {
        private string _AccessCode;
        private string _AccessCodeErrorText;
        private bool _IsAccessCodeErrorTextVisible;

        public string AccessCode
        {
            set { _AccessCode = value; }
        }

        public string AccessCodeErrorText
        {
            set { _AccessCodeErrorText = value; }
        }

        public bool IsAccessCodeErrorTextVisible
        {
            set { _IsAccessCodeErrorTextVisible = value; }
        }

        public override void ResetErrorText()
        {
            AccessCodeErrorText = "";
            IsAccessCodeErrorTextVisible = false;
        }

        public async void ContinueButton_BlockingClicked(object sender, EventArgs e)
        {
            // A click that arrives while an earlier submission is still awaiting returns without
            // doing anything.
            if (bIsBusy)
                return;

            bIsBusy = true;

            try
            {
                // Clears the previous attempt's error first, so an old message doesn't stay
                // visible during the new request.
                ResetErrorText();

                UserDialogs.Instance.ShowLoading(AppResources.Loading);

                var numericValidation = await _transferHelper.SendMoneySecurityChallengeResponseAsync(_AccessCode);

                // Only the exact string "valid" counts as success; any other reply, null included,
                // shows the access-code error.
                if (numericValidation == "valid")
                {
                    UserDialogs.Instance.HideLoading();
                    await NavigationService.ShowModalPage(new SendMoneyConfirmationPage());
                }
                else
                {
                    UserDialogs.Instance.HideLoading();
                    AccessCodeErrorText = AppResources.AccessCodeError;
                    IsAccessCodeErrorTextVisible = true;
                }
            }
            catch (Exception ex)
            {
                UserDialogs.Instance.HideLoading();
                UserDialogs.Instance.AlertAsync(AppResources.UnexpectedError, AppResources.ErrorHeader);
            }

            // Reached after success, rejection or a caught exception, so the handler accepts
            // clicks again.
            bIsBusy = false;
        }
    }
}
