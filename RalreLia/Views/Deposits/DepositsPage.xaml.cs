// The mobile deposit landing (missing from the first commit): terms before first use, the deposit profile's limits, the history, the way to a new deposit.
using System;
using System.Linq;
using Bank.Online.Deposits;
using RalreLia.Deposits;
using RalreLia.Services;
using Xamarin.Forms;

namespace RalreLia.Views.Deposits
{
    public partial class DepositsPage : ContentPage
    {
        DepositProfileResult profile;

        public DepositsPage()
        {
            InitializeComponent();
            MessagingCenter.Subscribe<DepositsVerifyModalPage>(this, "CheckComplete", async p =>
            {
                if (!Shown()) { MessagingCenter.Unsubscribe<DepositsVerifyModalPage>(this, "CheckComplete"); return; }
                if (Navigation.ModalStack.LastOrDefault() is DepositsModalPage) await Navigation.PopModalAsync();
                Load();
            });
        }

        // Still on the app's navigation stack (a page left behind no longer reloads).
        bool Shown()
        {
            Element root = this;
            while (root.Parent is Page parent) root = parent;
            return root == Application.Current?.MainPage && Navigation.NavigationStack.Contains(this);
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            Load();
        }

        void Load() => new DepositsClient(this).GetProfile((m, r) =>
        {
            profile = r.DepositProfileResult;
            if (profile?.TermsAcceptanceIndicator != "Y") { ShowTerms(); return; }
            LimitsLabel.Text = profile.DepositLimitDesc;
            new DepositsClient(this).GetAll(new RalreLia.Deposits.DepositSearchCriteria(), (hm, h) =>
            {
                var rows = (h.Deposits ?? new DepositCollection()).Select(d => new DepositRow(d)).ToList();
                HistoryList.ItemsSource = rows;
                NoDepositsLabel.IsVisible = rows.Count == 0;
            }, new Enterprise.ServiceModel.ResponsePaging { Max = 50 });
        });

        async void ShowTerms()
        {
            if (Navigation.ModalStack.LastOrDefault() is DepositsTerms) return;
            var terms = new DepositsTerms(URIBuilder.GetTermsUri());
            terms.TermsAccepted += async (s, e) =>
            {
                if (Navigation.ModalStack.Contains(terms)) await Navigation.PopModalAsync();
                Load();
            };
            await Navigation.PushModalAsync(terms);
        }

        async void Deposit_Clicked(object sender, EventArgs e) => await Navigation.PushModalAsync(new DepositsModalPage(profile));

        async void History_ItemTapped(object sender, ItemTappedEventArgs e)
        {
            if (e.Item is DepositRow row) await Navigation.PushAsync(new DepositsViewCheckDetailsPage(row.Id) { BindingContext = row });
        }
    }

    // A deposit of the history as the list and the details page show it.
    public class DepositRow
    {
        public DepositRow(Deposit d)
        {
            Id = d.Id;
            Amount = d.Amount;
            AccountNickName = d.Account?.Nickname;
            Date = d.SubmittedOn ?? d.CreatedOn;
            var code = d.Status?.Code?.Value ?? DepositStatusCode.Pending;
            StatusText = code == DepositStatusCode.Accepted ? DepositsResources.DepositStatusCodeApproved
                : code == DepositStatusCode.Rejected ? DepositsResources.DepositStatusCodeRejectedNoStar : DepositsResources.DepositStatusCodeNew;
        }

        public string Id { get; }
        public decimal Amount { get; }
        public string AccountNickName { get; }
        public DateTime Date { get; }
        public string StatusText { get; }
        public string SubmittedText => string.Format(DepositsResources.SubmittedOnFormat, Date);
        public string AmountText => Amount.ToString("C2", System.Globalization.CultureInfo.GetCultureInfo("en-US"));
        public string Summary => Date.ToString("MM/dd/yyyy") + "  " + AmountText + "  " + AccountNickName;
    }
}
