// The loans menu (missing from the first commit): one button per applicant opens the home improvement loan selection; when it starts an application, the application page opens.
using System.ComponentModel;
using RalreLia.Loans.Services;
using Xamarin.Forms;

namespace RalreLia.Loans.Views
{
    public class LoanMenuPage : ContentPage
    {
        public static bool StartLoanApplication { get; set; }

        public LoanMenuPage()
        {
            Title = "Loan Application";
        }

        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();
            if (!(BindingContext is LoansPageViewModel vm)) return;
            Application.Current.Resources["loansAlrezaMessaging"] = vm;
            vm.PropertyChanged += (s, e) => { if (e.PropertyName == nameof(vm.ResultSwitchBankLoanVisible) && !vm.ResultSwitchBankLoanVisible) vm.OpenApplication(); };
            var list = new StackLayout { Padding = 16, Children = { new Label { Text = "Home improvement loan: apply as" } } };
            foreach (var applicant in vm.Applicants)
                list.Children.Add(new Button { Text = applicant.Name, Command = new Command(() => vm.SelectLoan(applicant)) });
            Content = list;
        }
    }
}
