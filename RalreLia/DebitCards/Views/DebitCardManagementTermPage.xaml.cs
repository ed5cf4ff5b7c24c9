/*
 * A terms page that stores the server URL it is given and a caller-set Nonce; each click and
 * dialog handler shown here closes the page.
 */
using System;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using RalreLia.CustomRenderers.Labels;
using RalreLia.Services;
using Bank.Online;
using RalreLia.Helpers;
using RalreLia.Controls;
using static RalreLia.Constants;
using RalreLia.Exceptions;
using SytadorDialog = RalreLia.Controls.SytadorDialog;
using Bank.Online.Enrollment;

namespace RalreLia.DebitCards.Views
{
    public partial class DebitCardManagementTermPage : ContentPage
    {
        /// <summary>
        /// Nonce and ServerURL pass straight through to the nonce and serverURL fields with no
        /// checks.
        /// </summary>
        public string Nonce
        {
            get { return nonce; } set { nonce = value; }
        }
        private string ServerURL
        {
            get { return serverURL; } set { serverURL = value; }
        }
        public DebitCardManagementTermPage(string serverURL)
        {
            ServerURL = serverURL;

        }
        private void Toolbar_BlockingClicked(System.Object sender, System.EventArgs e)
        {
            Close();
        }
        private async void Next_BlockingClicked(System.Object sender, System.EventArgs e)
        {
            Close();
        }
        private void AcceptedTerms(Api<EnrollmentResponse> message, EnrollmentResponse response)
        {
            
        }
        /// <summary>
        /// Any dialog result closes the page; the event arguments are not inspected.
        /// </summary>
        private void Dialog_Clicked(object a, SytadorDialogEventArgs c)
        {
            Close();
        }
        private void ClosePage()
        {
            Close();
        }
    }
}
