// The terms view (missing from the first commit): the bank's terms documents, bound to TermsPageViewModel; a tap opens the document.
using System.Collections.Generic;
using RalreLia.ViewModels;
using Xamarin.Forms;

namespace RalreLia.Views.Info
{
    public partial class TermsPage : ContentPage
    {
        public TermsPage()
        {
            InitializeComponent();
            TermsListView.ItemSelected += async (s, e) => { if (BindingContext is TermsPageViewModel vm) await vm.TermsSelectCommand.ExecuteAsync(e); };
        }

        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();
            if (!(BindingContext is TermsPageViewModel vm)) return;
            vm.TermsList = new List<TermsItem>
            {
                new TermsItem("Online Banking", Constants.OnlineBankingTerms),
                new TermsItem("Mobile Deposit", Constants.MobileDepositTerms),
                new TermsItem("Bill Payment", Constants.BillPaymentTerms),
                new TermsItem("eStatements", Constants.EStatementsTerms),
                new TermsItem("Western Union", Constants.WesternUnionTerms),
                new TermsItem("Digital Wallets", Constants.DigitalWalletsTerms),
                new TermsItem("Card Management", Constants.CardManagementTerms),
                new TermsItem("Credit Score", Constants.CreditScoreTerms),
            };
            TermsListView.SetBinding(ListView.ItemsSourceProperty, nameof(TermsPageViewModel.TermsList));
            vm.InitVm(TermsListView);
        }
    }
}
