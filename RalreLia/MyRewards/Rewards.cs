// What the My Rewards files call and nobody declares: the rewards client's calls, the app settings and helpers they read, the rewards model.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using Online.Consumer.Rewards;
using Prism.Navigation;
using RalreLia.MyRewards.Models;
using Syncfusion.XForms.TabView;
using Xamarin.Forms;

namespace RalreLia.Views.Components
{
    public class ChartSerie
    {
        public string Id { get; set; }
        public double TotalCount { get; set; }
        public List<ChartData> ChartDatas { get; set; }
    }

    public class ChartData
    {
        public string Segment { get; set; }
        public string Color { get; set; }
        public string Count { get; set; }
        public double Width { get; set; }
    }
}
namespace Bank.Online.QueryResponses { public interface IBankQueryResponseItem { } }
namespace RalreLia.Views
{
    // Pages of the other program the rewards code names (nameof); none is in this app.
    public static class AccountTabPage { }
    public static class AccountTabPageTest { }
}

namespace RalreLia.MyRewards.Models
{
    // The rewards account of a rewards answer.
    public class RewardAccount : Account
    {
        public bool IsClosed { get; set; }
        public Utility.IBankAccount Account { get; set; }
    }

    // One account's rewards as the views show them.
    public class AccountRewards
    {
        public AccountRewards(IAccountRewardsResponse r)
        {
            Rewards = r;
            SubFeatures = r.Features;
        }

        public IAccountRewardsResponse Rewards { get; }
        public List<RewardFeature> SubFeatures { get; }
        public bool IsNoRewardsReturned { get; set; }
        public bool IsClosedAccount { get; set; }
        public Account Account { get; set; }
        public double TotalEarnedReward => (double)Rewards.CurrentYearEarned;
        public double TotalPaidReward => (double)Rewards.CurrentYearPaid;
        public double RemainingEligibleReward => (double)Rewards.CurrentYearRemainingEligibleRewards;
        public double RemainingUnpaidReward => TotalEarnedReward - TotalPaidReward;
        public double TotalEarnedOpportunityReward => (double)Rewards.InterestEarnedCurrentYear;
        public double TotalEarnedEngagementReward => (double)Rewards.AllRefundsCurrentYear;
        public double TotalEarnedPartnerReward => TotalEarnedReward - TotalEarnedOpportunityReward - TotalEarnedEngagementReward;
        public double TotalPaidOpportunityReward => TotalEarnedReward == 0 ? 0 : TotalPaidReward * TotalEarnedOpportunityReward / TotalEarnedReward;
        public double TotalPaidEngagementReward => TotalEarnedReward == 0 ? 0 : TotalPaidReward * TotalEarnedEngagementReward / TotalEarnedReward;
        public double TotalPaidPartnerReward => TotalPaidReward - TotalPaidOpportunityReward - TotalPaidEngagementReward;
    }
}

namespace Online.Consumer.Rewards
{
    public class RewardFeature
    {
        public string Id { get; set; }
        public List<RewardProperty> PropertySet { get; set; } = new List<RewardProperty>();
    }

    public class RewardProperty
    {
        public string Id { get; set; }
        public object Value { get; set; }
    }

    // What a rewards answer came with: its acknowledgement, the organization asked and the rewards account.
    public class RewardsReply
    {
        static readonly ConditionalWeakTable<object, RewardsReply> replies = new ConditionalWeakTable<object, RewardsReply>();
        public bool Success { get; set; }
        public string Message { get; set; }
        public string OrganizationId { get; set; }
        public RewardAccount Account { get; set; }

        public static T Attach<T>(T response, RewardsReply reply) { replies.AddOrUpdate(response, reply); return response; }
        public static RewardsReply Of(object response) => response != null && replies.TryGetValue(response, out var r) ? r : null;
    }

    // The members the rewards code reads on the Core rewards contracts; the Core wire carries no features.
    public static class RewardsContractMembers
    {
        extension(IAccountRewardsResponse r)
        {
            public bool IsSuccessful => r != null && RewardsReply.Of(r)?.Success != false;
            public string Message => RewardsReply.Of(r)?.Message;
            public string OrganizationId => RewardsReply.Of(r)?.OrganizationId;
            public RewardAccount Account => RewardsReply.Of(r)?.Account ?? new RewardAccount { Id = r.Id, IsClosed = r is AccountRewardsResponse a && a.IsClosed };
            public List<RewardFeature> Features => new List<RewardFeature>();
        }

        extension(AccountRewardsResponseAnomaly a)
        {
            public object Parameters => RewardsReply.Of(a)?.Account;
        }

        extension(AccountRewardsListResponseAnomaly a)
        {
            public IEnumerable<IAccountRewardsResponse> RewardsList => a.Rewards ?? Enumerable.Empty<IAccountRewardsResponse>();
        }

        extension(Bank.Online.Accounts.BankAccount b)
        {
            public string Id => b.Account;
            public string Name => b.Nickname;
        }
    }
}

namespace RalreLia.AccountServices
{
    public interface IConsumerAccount { string Id { get; } }

    public class ConsumerAccount : IConsumerAccount
    {
        public string Id { get; set; }
        public string CustomerId { get; set; }
        public string MemberId { get; set; }
    }

    // Calls of the rewards service (the code names no URIs: these are shared with the bank server).
    partial class AccountRewardsClient
    {
        internal const string SUMMARY = "rest/rewards/summary", ACCOUNT = "rest/rewards/account", CUSTOMER = "rest/rewards/customer", ACCOUNTS = "rest/rewards/accounts";

        public async Task<IAccountRewardsResponse> GetRewardsAsync(IConsumerAccount account, string organizationId)
            => Reply((await Post<AccountRewardsAnswer>(SUMMARY, new AccountRewardsRequest { Id = account.Id }, null)).Response, organizationId);

        public async Task<IAccountRewardsResponse> GetAccountsRewardAsync(ConsumerAccount customer, string organizationId)
            => Reply((await Post<AccountRewardsAnswer>(CUSTOMER, null, null)).Response, organizationId);

        // The rewards list of the account, or an anomaly when its rewards account is closed.
        public async Task<object> GetAccountRewardsAsync(Account account, string organizationId)
        {
            var answer = (await Post<AccountRewardsAnswer>(ACCOUNT, new AccountRewardsRequest { Id = account.Id }, null)).Response;
            if (answer?.Success == true && answer.Rewards?.IsClosed == true)
                return RewardsReply.Attach(new AccountRewardsResponseAnomaly(), new RewardsReply { Success = true, OrganizationId = organizationId, Account = new RewardAccount { Id = account.Id, Name = account.Name, IsClosed = true } });
            return new AccountRewardsListResponse { Rewards = new AccountRewardsResponseCollection(answer?.Rewards == null ? new IAccountRewardsResponse[0] : new[] { answer.Rewards }) };
        }

        public async Task<AccountRewardsAccountsAnswer> GetAccountsAsync(ConsumerAccount customer, string organizationId)
            => (await Post<AccountRewardsAccountsAnswer>(ACCOUNTS, null, null)).Response ?? new AccountRewardsAccountsAnswer { Message = NoAnswer };

        const string NoAnswer = "The rewards service did not answer.";

        static IAccountRewardsResponse Reply(AccountRewardsAnswer answer, string organizationId)
        {
            var reply = new RewardsReply { Success = answer?.Success == true, Message = answer?.Message ?? NoAnswer, OrganizationId = organizationId };
            return RewardsReply.Attach(reply.Success && answer.Rewards != null ? answer.Rewards : (IAccountRewardsResponse)new AccountRewardsResponseAnomaly(), reply);
        }
    }

    // The other program's online-banking session; here the rewards service's accounts.
    public class OnlineBank
    {
        public static OnlineBank Instance { get; } = new OnlineBank();
        public bool GetConsumerInfo(out Bank.Online.QueryResponses.IBankQueryResponseItem item) { item = null; return false; }
        public async Task<IEnumerable<Account>> GetAccountsAsync()
            => OnlineBanking.Instance.Accounts = (await new AccountRewardsClient().GetAccountsAsync(null, null)).Accounts?.Select(a => new Account { Id = a.Id, Name = a.Name }).ToList() ?? new List<Account>();
    }

    public class OnlineBanking
    {
        public static OnlineBanking Instance { get; } = new OnlineBanking();
        public List<Account> Accounts { get; set; } = new List<Account>();
        public Account Selected { get; private set; }
        public void Select(Account account) => Selected = account;
    }
}

namespace RalreLia.Utility
{
    public class AppException : Exception { public AppException(string message) : base(message) { } }
    public enum ErrorType { SERVICE }

    public class AppError
    {
        public AppError(string message, ErrorType type) { Message = message; }
        public string Message { get; }
    }

    public interface IBankAccount { string Id { get; } }

    public interface IRewardsAccount
    {
        string Id { get; }
        DateTime CreatedOn { get; }
        decimal Balance { get; }
        bool IsPrimary { get; }
        bool IsPaired { get; }
        List<RewardFeature> Features { get; }
    }

    // The other program's account sync state; this app syncs nothing locally, so it starts and stays empty.
    public class IBPSManager
    {
        public static IBPSManager Instance { get; } = new IBPSManager();
        public bool IsLocalSyncNeeded { get; set; }
        public bool HasAnyUpdate { get; set; }
        public bool ReloadSummaryPageData { get; set; }
        public string SelectedAccountNumber { get; set; }
        public string DefaultAccountNumber { get; set; }
        public RewardAccount RewardAccount { get; set; }
        public List<IRewardsAccount> Accounts { get; } = new List<IRewardsAccount>();
        public List<RewardAccount> CanceledAccounts { get; } = new List<RewardAccount>();
    }
}

namespace RalreLia.Resources
{
    public static class Dictionary
    {
        public const string MESSAGE_ERROR = "Error", UNKNOWN_ERROR = "Something went wrong. Please try again later.", BTN_OK = "OK", FEATURE_REWARDS = "REWARDS";
        public const string REWARDS_TERMS_CONDITIONS = "Rewards are earned on posted debit purchases of an enrolled checking account, up to the yearly limit, and paid into that account on the first of each month.";
    }
}

namespace RalreLia.ViewModels
{
    // The app's settings as the rewards code reads them: the signed-in consumer and the bank.
    public class CommonAppSettings
    {
        public static CommonAppSettings Instance { get; } = new CommonAppSettings();
        public bool IsDataReceived { get; set; }
        public string SelectedOrganization => "Sytador";
        public bool IsOnlineBankingEnabled => App.Account != null;
        // The bank server knows the consumer by the session; these ids are the other program's.
        public string UserLoginId { get; set; }
        public string MemberLoginId { get; set; }
        public bool UpdateCurrentDefaultAccount { get; set; }
        public bool IsBusiness => false;
        public bool IsSwitch { get; set; }
    }

    // Values kept in the app's properties.
    public static class ResourceService
    {
        public static Task SaveValueAsync(string key, object value) { Application.Current.Properties[key] = value; return Task.CompletedTask; }
        public static string GetValueAsync(string key) => Application.Current.Properties.TryGetValue(key, out var v) ? v?.ToString() ?? "" : "";
        public static bool TryGetValueAsync<T>(string key, out T value)
        {
            bool found = Application.Current.Properties.TryGetValue(key, out var v) && v is T;
            value = found ? (T)v : default;
            return found;
        }
    }

    public partial class ViewModelBase
    {
        public bool HideFooterMenu { get; set; }
        public bool IsBackupCodeForOTPLoginEnable { get; set; }
        public bool EnableBiometricsOnOTPLogin { get; set; }
        public bool IsRefreshScreen { get; set; }
        protected Task SetupHeaderButtons() => Task.CompletedTask;
        protected Task ReadCommonFeatures() => Task.CompletedTask;
        protected Task DisplayAlertAsync(string title, string message, string cancel) => Device.InvokeOnMainThreadAsync(() => Application.Current.VisiblePage.DisplayAlert(title, message, cancel));
        protected Task<bool> DisplayAlertAsync(string title, string message, string accept, string cancel) => Device.InvokeOnMainThreadAsync(() => Application.Current.VisiblePage.DisplayAlert(title, message, accept, cancel));
        protected Task DisplayPopupAlertAsync(string message) => DisplayAlertAsync("", message, Resources.Dictionary.BTN_OK);
        protected void AddTabItem(string title) => (this as MyRewards.ViewModels.MyRewardsSummaryPageViewModel)?.TabItems.Add(new SfTabItem { Title = title });
    }

    public static class RewardsNavigation
    {
        public static Task<INavigationResult> NavigateToOverviewBackAsync(this INavigationService navigation, ViewModelBase from) => navigation.GoBackAsync();
    }
}
