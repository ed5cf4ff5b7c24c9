// Stand-in for the bank's online-banking server: accounts, account details and transaction search (rest/accounts/*).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Bank.Online;
using Bank.Online.Accounts;
using Bank.Online.Accounts.Features;
using Bank.Online.Scheduling;
using Enterprise;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Contract = Bank.Online.Accounts;

namespace BankServer
{
    public static class AccountEndpoints
    {
        // Categories in the order the overview shows them (AccountResources names).
        static readonly string[] Categories = { "CategoryCheckingAndSavings", "CategoryLoans", "CategoryLinesOfCredit" };

        public static void Map(WebApplication app, Bank bank)
        {
            app.MapGet("/rest/accounts/summary/", (HttpContext c) => Server.WithCustomer(bank, c, cu => Server.Write(Init(new OnlineSummaryResponse { Success = true }, ("Accounts", Accounts(cu))))));
            app.MapGet("/rest/accounts/", (HttpContext c) => Server.WithCustomer(bank, c, cu => Server.Write(Init(new AccountSummaryResponse { Success = true }, ("Accounts", Accounts(cu))))));
            app.MapGet("/rest/accounts/{id:int}/", (HttpContext c, int id) => WithAccount(bank, c, id, (cu, a) => Server.Write(Init(new AccountResponse { Success = true }, ("Account", ToContract(a))))));
            app.MapPost("/rest/accounts/{id:int}/transactions/search/", async (HttpContext c, int id) =>
            {
                var criteria = await Server.Read<TransactionSearchCriteria>(c.Request) ?? new TransactionSearchCriteria();
                return WithAccount(bank, c, id, (cu, a) => Server.Write(Search(a, criteria)));
            });
        }


        static IResult WithAccount(Bank bank, HttpContext c, int id, Func<Customer, Account, IResult> then)
            => Server.WithCustomer(bank, c, cu => cu.Accounts.FirstOrDefault(a => a.Id == id) is Account a ? then(cu, a) : Results.NotFound());

        // The search: pending and/or posted rows, date range, text in the description or the amount, newest first, a page of Max rows after a row id.
        public static TransactionSearchResponse Search(Account account, TransactionSearchCriteria criteria)
        {
            string query = criteria.Query?.Trim();
            bool isAmount = decimal.TryParse(query?.TrimStart('$'), NumberStyles.Number, CultureInfo.InvariantCulture, out decimal amount);
            var rows = account.Transactions
                .Where(t => t.Pending ? criteria.IncludePending != false : criteria.IncludePosted != false)
                .Where(t => (criteria.From == null || t.Date.Date >= criteria.From.Value.Date) && (criteria.Thru == null || t.Date.Date <= criteria.Thru.Value.Date))
                .Where(t => string.IsNullOrEmpty(query) || t.Description.Contains(query, StringComparison.OrdinalIgnoreCase) || (isAmount && Math.Abs(t.Amount) == Math.Abs(amount)))
                .OrderByDescending(t => t.Pending).ThenByDescending(t => t.Date).ThenByDescending(t => t.Id).ToList();
            if (!string.IsNullOrEmpty(criteria.AfterTransaction))
                rows = rows.SkipWhile(t => t.Id.ToString() != criteria.AfterTransaction).Skip(1).ToList();
            int max = criteria.Max > 0 ? criteria.Max.Value : 50;
            var page = rows.Take(max).ToList();
            var list = new TransactionCollection();
            list.AddRange(page.Select(ToContract));
            return Init(new TransactionSearchResponse { Success = true, Criteria = criteria, IsEnd = rows.Count <= max, Transactions = list }, ("Account", null));
        }

        static BankAccountCollection Accounts(Customer customer)
            => new BankAccountCollection(customer.Accounts.Select(ToContract));

        static BankAccount ToContract(Account a)
        {
            string category = a.Type == "Loan" ? Categories[1] : a.Type == "LineOfCredit" ? Categories[2] : Categories[0];
            var family = a.Type switch { "Checking" => ProductFamily.ddaChecking, "Savings" => ProductFamily.ddaSavings, "Loan" => ProductFamily.PersonalLoan, "LineOfCredit" => ProductFamily.PersonalLineofCredit, _ => ProductFamily.Basic };
            var features = new AccountFeatureCollection();
            if (a.Type == "Loan" || a.Type == "LineOfCredit")
                features.Add(Init(new LineOfCredit(), ("Rate", a.Rate), ("CreditLimit", a.Limit),
                    ("NextPayment", Init(new PaymentOccurrence(), ("Date", a.DueDate), ("Amount", a.PaymentDue)))));
            return Init(new BankAccount(), ("Reference", a.Id), ("Account", a.Number), ("Nickname", a.Name), ("Mask", a.Number.Substring(a.Number.Length - 4)),
                ("FullNumber", a.Number), ("RoutingNumber", "071000013"), ("SortOrder", a.Id),
                ("Product", Init(new ProductType(), ("Name", a.Type), ("Family", new Enum<ProductFamily>(family)))),
                ("Category", Init(new ProductCategory(), ("Resource", category), ("Name", category), ("Ordinal", Array.IndexOf(Categories, category)))),
                ("Balance", Init(new AccountBalance(), ("AsOf", DateTime.Today), ("Current", a.Balance), ("Posted", (a.Balance - a.Transactions.Where(t => t.Pending).Sum(t => t.Amount))),
                    ("Pending", a.Transactions.Where(t => t.Pending).Sum(t => t.Amount)), ("Limit", a.Limit == 0 ? null : (decimal?)a.Limit))),
                ("Features", features));
        }

        static Contract.Transaction ToContract(Transaction t)
            => Init(new Contract.Transaction(), ("Id", t.Id.ToString()), ("Occurred", t.Date), ("Amount", t.Amount), ("Description", t.Description),
                ("LedgerType", t.Amount < 0 ? TransactionLedgerType.DR : TransactionLedgerType.CR),
                ("Status", new Enum<TransactionStatus>(t.Pending ? TransactionStatus.Pending : TransactionStatus.Posted)), ("HasImage", t.Pending));

        // The contracts' members in (name, value) pairs (see Server.Set).
        internal static T Init<T>(T target, params (string Name, object Value)[] values)
        {
            foreach (var (name, value) in values) Server.Set(target, name, value);
            return target;
        }
    }
}
