/*
 * Deposits terms page: pressing Next requests the deposit profile from the server address given to
 * the constructor, and the AcceptedTerms callback either raises TermsAccepted at once when the
 * profile's acceptance indicator is "Y", or shows the returned terms in a dialog whose right-hand
 * action raises it. InitializeComponent must run before Next is wired, because Next is created
 * from the markup.
 */
using System;
using Bank.Online.Deposits;
using RalreLia.Controls;
using RalreLia.CustomRenderers.Labels;
using RalreLia.Resources.StringResources;
using RalreLia.Services;
using RalreLia.Services.Animation;
using RalreLia.Services.Animation.Enums;
using Xamarin.Forms;

namespace RalreLia.Deposits
{
    public partial class DepositsTerms : ContentPage
    {
        /// <summary>
        /// Raised with an empty DepositsTermsAcceptedEventArg once the profile shows the terms
        /// already accepted or the user picks the dialog's right-hand action.
        /// </summary>
        public event DepositsTermsAcceptedEventHandler TermsAccepted;

        protected virtual void OnTermsAccepted(DepositsTermsAcceptedEventArg e)
        {
            TermsAccepted?.Invoke(this, e);
        }

        /// <summary>
        /// Only code inside the class can read this; it is the server address passed to
        /// API.GetAsync.
        /// </summary>
        public string ServerURL { set; private get; }
        public DepositsTerms(string serverURL)
        {

            InitializeComponent();
            ServerURL = serverURL;

            SetTexts();
            Next.BlockingClicked += Next_BlockingClicked;
        }

        private async void Next_BlockingClicked(object sender, EventArgs e)
        {
            // AcceptedTerms is passed as the response callback instead of the result being read
            // here.
            await API.GetAsync<DepositProfileResponse>(new DepositProfileRequest(), ServerURL, AcceptedTerms);
        }

        private void AcceptedTerms(Api<DepositProfileResponse> message, DepositProfileResponse response)
        {
            // A null response or null profile result ends the handler without raising
            // TermsAccepted.
            if (response != null)
            {
                if (response.DepositProfileResult != null)
                {
                    if (response.DepositProfileResult.TermsAcceptanceIndicator.Equals("Y"))
                    {
                        DepositsTermsAcceptedEventArg e = new DepositsTermsAcceptedEventArg();
                        OnTermsAccepted(e);
                    }
                    else
                    {
                        // Any indicator other than "Y" shows the returned terms; if no terms came
                        // back, nothing happens.
                        if (response.DepositProfileResult.TermsAndConditions != null)
                        {
                            var dialog = new SytadorDialog(response.DepositProfileResult.TermsAndConditions, "Terms & Conditions", Labels.Cancel, Labels.Close, false);
                            dialog.OnActionLeftAsync += async (o, ex) =>
                            {
                                // The left-hand action only dismisses the popup, so TermsAccepted
                                // is not raised.
                                Next.TaskToBlockUntilCompleted = dialog.DismissPopupTask();
                            };
                            dialog.OnActionRightAsync += async (o, ex) =>
                            {
                                // The pop is awaited, so subscribers run only after the top modal
                                // page has closed.
                                await Navigation.PopModalAsync();
                                DepositsTermsAcceptedEventArg e = new DepositsTermsAcceptedEventArg();
                                OnTermsAccepted(e);
                            };
                            Next.TaskToBlockUntilCompleted = dialog.PopupTask();
                        }
                    }
                }
            }
        }
    }
}
