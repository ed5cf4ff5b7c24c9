// The loans view model and applicants the loan pages use, and the selection popup's missing close and OK wiring.
using System;
using System.Collections.Generic;
using System.Linq;
using Prism.Mvvm;
using Prism.Navigation;

namespace RalreLia.Loans.Services
{
    public class LoanApplicant
    {
        public int Id { get; set; }
        public string Name { get; set; }
    }

    // The loans state the menu, the selection popup and the application page share (kept in App resources as "loansAlrezaMessaging").
    public class LoansPageViewModel : BindableBase
    {
        readonly INavigationService navigationService;
        bool resultSwitchBankLoanVisible, showCoBarrowerPopUpAlert;
        LoanApplicant selectedApplicant;

        public LoansPageViewModel(INavigationService navigationService = null)
        {
            this.navigationService = navigationService;
        }

        public IReadOnlyList<LoanApplicant> Applicants { get; } = new[] { new LoanApplicant { Id = 1, Name = "Applicant" }, new LoanApplicant { Id = 2, Name = "Co-Borrower" } };
        public int SwitchBankLoanApplicantId { get; set; }
        public LoanApplicant SelectedApplicant { get => selectedApplicant; set => SetProperty(ref selectedApplicant, value); }
        public bool ResultSwitchBankLoanVisible { get => resultSwitchBankLoanVisible; set => SetProperty(ref resultSwitchBankLoanVisible, value); }
        public bool ShowCoBarrowerPopUpAlert { get => showCoBarrowerPopUpAlert; set => SetProperty(ref showCoBarrowerPopUpAlert, value); }

        // Opens the home improvement loan selection for the applicant.
        public void SelectLoan(LoanApplicant applicant)
        {
            SwitchBankLoanApplicantId = applicant.Id;
            ResultSwitchBankLoanVisible = true;
            navigationService.NavigateAsync("HomeImprovementLoanSelectionPage");
        }

        // Once the selection has started an application, opens the application page.
        public void OpenApplication()
        {
            if (!Views.LoanMenuPage.StartLoanApplication) return;
            Views.LoanMenuPage.StartLoanApplication = false;
            navigationService.NavigateAsync("LoanApplicationPage");
        }
    }
}

namespace RalreLia.Loans.Views
{
    public partial class HomeImprovementLoanSelectionPage
    {
        void Close() => Rg.Plugins.Popup.Services.PopupNavigation.Instance.RemovePageAsync(this);

        void OnOkayButtonClicked(object sender, EventArgs e) => OnOkayClicked(sender, new Controls.SytadorDialogEventArgs { Source = sender });
    }
}
