/*
 * Defines the terms page that the statements page opens from its terms link. The constructor
 * receives a server URL and creates a StatementsTermsViewModel. Neither the URL nor the view model
 * is stored in a field or assigned to BindingContext.
 */
using System;
using Bank.Global;
using RalreLia.Controls;
using RalreLia.Services;
using RalreLia.Statements.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Bank.Online.Accounts.Statements;
using Bank.Online.Accounts;

namespace RalreLia.Statements.Views
{
    public class StatementsTermsPage : ContentPage
    {
        /// <summary>
        /// Nonce has only a setter, so callers can assign it but nothing can read it back through
        /// this property.
        /// </summary>
        public string Nonce
        {
            set
            {
            }
        }

        public StatementsTermsPage(string serverURL)
        {
            new StatementsTermsViewModel();
        }

        void Toolbar_BlockingClicked(object sender, EventArgs e)
        {
        }

        private void Next_BlockingClicked(object sender, EventArgs e)
        {
        }

        void AcceptedTerms(RalreLia.Services.Api<PaperlessEnrollmentResponse> message, PaperlessEnrollmentResponse response)
        {
        }

        protected override void OnDisappearing()
        {
        }

        void OnDialogClosed(object a, SytadorDialogEventArgs c)
        {
        }

        void UpdateEnrollment()
        {
        }
    }
}
