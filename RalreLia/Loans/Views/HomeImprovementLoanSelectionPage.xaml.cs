/*
 * Popup for choosing a home improvement loan. Closing it sets ResultSwitchBankLoanVisible to false
 * on the view model stored in application resources under "loansAlrezaMessaging", then dismisses
 * the popup. Confirming first selects the applicant whose Id matches SwitchBankLoanApplicantId and
 * sets LoanMenuPage.StartLoanApplication.
 */
using Bank.Online.Org;
using System;
using System.Linq;
using RalreLia.Loans.Services;
using RalreLia.Services;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RalreLia.Loans.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class HomeImprovementLoanSelectionPage : Rg.Plugins.Popup.Pages.PopupPage
    {
        public HomeImprovementLoanSelectionPage()
        {
            InitializeComponent();
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();

            try
            {
                // A new view model is bound each time the popup appears; if its constructor
                // throws, the exception is swallowed and the previous binding context stays.
                BindingContext = new LoansPageViewModel();
            }
            catch { ;}
        }


        void CloseUp()
        {
            try
            {
                var vmHold = (LoansPageViewModel)App.Current.Resources["loansAlrezaMessaging"];

                if (vmHold != null)
                {
                    vmHold.ResultSwitchBankLoanVisible = false;

                    // Close runs only when the shared view model is found; a missing key or a
                    // failed cast is caught, and the popup stays open.
                    Close();
                }
            }
            catch { ; }
        }

        private void CloseLoanSelectionPopup(object sender, EventArgs e)
        {
            CloseUp();
        }

        private async void OnOkayClicked(object o, Controls.SytadorDialogEventArgs e)
        {
            var costVMHold = (LoansPageViewModel)App.Current.Resources["loansAlrezaMessaging"];
           
            // When no applicant matches, FirstOrDefault yields null, so the selection and the
            // start flag stay unchanged, but the popup still closes.
            var applicantToSwitchToCost = costVMHold.Applicants.FirstOrDefault(a => a.Id == costVMHold.SwitchBankLoanApplicantId);

            if (applicantToSwitchToCost != null)
            {
                costVMHold.SelectedApplicant = applicantToSwitchToCost;

                RalreLia.Loans.Views.LoanMenuPage.StartLoanApplication = true;
            }

           
            CloseUp();

        }

        private void OnCancelClicked(object a, EventArgs c)
        {
        }
    }
}
