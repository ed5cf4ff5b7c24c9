// What the account overview and account activity files use that nobody declares.
[assembly: Xamarin.Forms.Dependency(typeof(RalreLia.Pages.SytadorRootPageviewModel))]

namespace RalreLia
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Runtime.CompilerServices;
    using Bank.Online.Accounts;

    // The names the account activity code reads.
    public static partial class Strings
    {
        public const string ID_FILTER_DEPOSITS = "Deposits";
        public const string ID_FILTER_PAYMENTS = "Payments";
        public const string ID_FILTER_PENDING = "Pending";
        public const string ID_FILTER_COMPLETED = "Completed";
        public const string ID_FILTER_ALL = "All transactions";
        public static string ACCOUNT_SEARCH_NO_TRANSACTION_FOUND => TransactionsResources.NoTransactionsFound;
    }

    // The contract members the account code reads under other names (C# 14 extension members).
    public static class AccountContractExtensions
    {
        static readonly ConditionalWeakTable<TransactionSearchResponse, List<Transaction>> details = new ConditionalWeakTable<TransactionSearchResponse, List<Transaction>>();

        extension(Transaction t)
        {
            public DateTime Date => t.Occurred;
            public int Sequence => int.TryParse(t.Id, out int n) ? n : 0;
            public string MonthName => t.Occurred.ToString("MMMM yyyy");
            public bool IsPending => t.Status?.Value == TransactionStatus.Pending;
        }

        extension(TransactionSearchResponse r)
        {
            public List<Transaction> TransactionDetail
            {
                get => details.TryGetValue(r, out var list) ? list : (r.Transactions == null ? null : new List<Transaction>(r.Transactions));
                set => details.AddOrUpdate(r, value);
            }
            public string RecordCount
            {
                get => (r.TransactionDetail?.Count ?? 0).ToString();
                set => r.TransactionDetail = new List<Transaction>();
            }
        }

        extension(BankAccount a)
        {
            public string Name => a.Nickname;
            public string Description => string.Format(AccountResources.AccountMaskOverview, a.Mask);
            public Bank.Online.Accounts.Money CurrentBalance => new Bank.Online.Accounts.Money(a.Balance?.Current ?? 0);
            public ProductFamily ProductFamilyType => a.Product?.Family?.Value ?? ProductFamily.Basic;
            public IEnumerable<AccountFeatureKey> AccountFeatures => new[] { new AccountFeatureKey(a.ProductFamilyType, a.FullNumber + "|" + a.RoutingNumber) };
            public RalreLia.Cards.Vxp Vxp => null;
        }

        extension(BankAccountCollection accounts)
        {
            public BankAccount AnyAsChecking() => accounts.FirstOrDefault(a => a.ProductFamilyType == ProductFamily.ddaChecking) ?? accounts.First();
        }

        extension(decimal amount)
        {
            public string FormatToCurrency() => amount.ToString(Strings.Currency, System.Globalization.CultureInfo.GetCultureInfo("en-US"));
        }
    }

    public class AccountFeatureKey
    {
        public AccountFeatureKey(ProductFamily family, string key) { ProductFamilyType = family; Key = key; }
        public ProductFamily ProductFamilyType { get; }
        public string Key { get; }
    }

    public static partial class Constant
    {
        public const double CardMarginWidth = 16;
        public const double CardMarginWidthDouble = 32;
        public const double RowSpacing = 4;
    }
}

namespace Bank.Online.Accounts
{
    public class Money
    {
        public Money(decimal amount) { Amount = amount; }
        public decimal Amount { get; }
    }
}

namespace RalreLia.Cards
{
    // A card program's settings (none of the seeded accounts belongs to one).
    public class Vxp
    {
        public class VxpSettings { public bool ShowPaymentButton { get; set; } }
        public VxpSettings Settings { get; set; }
    }
}

namespace RalreLia.CustomRenderers
{
    public class AppLabel : Xamarin.Forms.Label { }
    public class AppLabelLarge : Xamarin.Forms.Label { }
    public class AppCurrencyLabel : Xamarin.Forms.Label { }
}

namespace RalreLia.Transactions
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Threading.Tasks;
    using Bank.Online.Accounts;
    using RalreLia.Services;

    // What the activity list shows: kinds of rows, the search (text or amount, date range) and how many pages.
    public class TransactionFilter
    {
        public bool Debit { get; set; }
        public bool Credit { get; set; }
        public bool Pending { get; set; }
        public bool Completed { get; set; }
        public string Query { get; set; }
        public DateTime? From { get; set; }
        public DateTime? Thru { get; set; }
        public int Pages { get; set; } = 1;
    }

    public static class SharedPresentationSettings
    {
        public static TransactionFilter accountTransactionFilter = new TransactionFilter();
    }

    public static class AmountHelper
    {
        // "a", "a and b", "a, b and c".
        public static string BuildSentences(List<string> items)
            => items.Count < 2 ? string.Join("", items) : string.Join(", ", items.GetRange(0, items.Count - 1)) + " and " + items[items.Count - 1];
    }

    public static class AccountClientHelper
    {
        public const int PageSize = 10;

        public static bool ShowPendingTransactions(BankAccount account) => true;

        // Reloads the account, then searches its transactions with the shared filter; null when either call fails.
        public static async Task<TransactionSearchResponse> GetAccountTransactionsAsync(BankAccount account, bool showLoading)
        {
            var filter = SharedPresentationSettings.accountTransactionFilter;
            var client = new AccountClient(Xamarin.Forms.Application.Current?.VisiblePage, showLoading);
            bool found = false;
            await client.LoadAccountDetails(account.Reference, (m, r) => found = r.Account != null);
            if (!found) return null;
            TransactionSearchResponse result = null;
            var criteria = new TransactionSearchCriteria
            {
                Max = PageSize * Math.Max(1, filter.Pages), Query = filter.Query, From = filter.From, Thru = filter.Thru,
                IncludePending = filter.Pending || !filter.Completed, IncludePosted = filter.Completed || !filter.Pending,
            };
            await client.LoadAccountTransactions(account.Reference, criteria, (m, r) => result = r, showLoading);
            return result;
        }
    }
}

namespace RalreLia.Pages
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;
    using Bank.Online.Accounts;
    using Prism.Navigation;
    using RalreLia.Services;
    using Xamarin.CommunityToolkit.ObjectModel;
    using Xamarin.Forms;

    // The overview's accounts in one category.
    public class AccountGroup : List<BankAccount>
    {
        public AccountGroup(string name, IEnumerable<BankAccount> accounts) : base(accounts) { Name = name; }
        public string Name { get; }
    }

    public partial class AccountOverviewPageViewModel
    {
        IReadOnlyList<AccountGroup> groups;
        public IReadOnlyList<AccountGroup> Groups { get => groups; set => SetProperty(ref groups, value); }
        public AsyncCommand<BankAccount> SelectCommand => new AsyncCommand<BankAccount>(a => NavigationService.NavigateAsync(AccountsOverviewTabbedPage.ActivityPageName, new NavigationParameters { { "Account", a } }));

        // Loads the summary and groups the accounts by their product category, in the category order.
        async Task SetSelectedAccountData()
        {
            await new AccountClient(Application.Current.VisiblePage).RefreshAccountSummary((m, r) => Groups = GroupAccounts(r.Accounts));
        }

        internal static List<AccountGroup> GroupAccounts(IEnumerable<BankAccount> accounts)
            => accounts.GroupBy(a => a.Category?.Resource ?? "CategoryCheckingAndSavings").OrderBy(g => g.First().Category?.Ordinal ?? 0)
                .Select(g => new AccountGroup(AccountResources.ResourceManager.GetString(g.Key) ?? g.Key, g.OrderBy(a => a.SortOrder))).ToList();

        Task<bool> ShowAlert(string title, string message, string accept, string cancel) => Application.Current.MainPage.DisplayAlert(title, message, accept, cancel);
    }

    public static class AccountsOverviewTabbedPage
    {
        public const string PageName = "AccountOverviewPage";
        public const string ActivityPageName = "AccountActivityPage";
    }

    // The tabbed root's footer switch.
    public class SytadorRootPageviewModel
    {
        public bool ShowFooter { get; set; } = true;
    }

    public static class OrderCardFlowHelper
    {
        public static bool OrderCardFlowInProgress { get; private set; }
        public static void UpdateOrderCardFlowInProgressFlag(bool inProgress) => OrderCardFlowInProgress = inProgress;
    }

    public static class DebugMessages
    {
        public const string ErrorOnCodeProcessing = "Error on code processing";
        public const string NavigationStackError = "Navigation stack error";
    }

    public static class LogHelpers
    {
        public static void LogException(string title, string detail, System.Exception ex) => System.Diagnostics.Trace.WriteLine(title + ": " + detail + ": " + ex);
    }
}

namespace RalreLia
{
    using System.Collections.Generic;
    using System.Collections.ObjectModel;

    // A keyed group of rows, as the app's grouped lists (transactions, Western Union pickers, statements) build them.
    public class Grouping<TKey, T> : ObservableCollection<T>
    {
        public Grouping(TKey key, IEnumerable<T> items) : base(items) { Key = key; }
        public TKey Key { get; }
    }
}
