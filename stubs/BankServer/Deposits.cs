// Stand-in for the bank's online-banking server: mobile check deposit (rest/deposits/*): terms, profile and limits, check images, submission, history.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.Json.Serialization;
using Bank.Online.Accounts;
using Bank.Online.Deposits;
using Enterprise.Serialization;
using Enterprise.ServiceModel;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;

namespace BankServer
{
    public partial class Customer
    {
        public DateTime? DepositTermsAccepted { get; set; }
        public List<MobileDeposit> Deposits { get; set; } = new List<MobileDeposit>();
        // The check images captured for the deposit being made.
        [JsonIgnore] public MobileDeposit DepositDraft { get; set; }
    }

    public class MobileDeposit
    {
        public int Id { get; set; }
        public int Account { get; set; }
        public decimal Amount { get; set; }
        public string Memo { get; set; }
        public DateTime Date { get; set; }
        public string Status { get; set; } = "Pending";
        public DepositImage Front { get; set; }
        public DepositImage Back { get; set; }
    }

    public static class DepositEndpoints
    {
        public const decimal PerItemLimit = 2500m, DailyLimit = 5000m;
        static readonly CultureInfo Us = CultureInfo.GetCultureInfo("en-US");
        static readonly string[] Eligible = { "Checking", "Savings" };
        public const string Terms = "Checks deposited with the app are reviewed before their funds are available. Keep the paper check for 14 days, then destroy it.";

        public static void Map(WebApplication app, Bank bank)
        {
            app.MapGet("/rest/deposits/", (HttpContext c) => Signed(bank, c, cu => Profile(cu)));
            app.MapPost("/rest/deposits/", (HttpContext c) => Signed(bank, c, cu => Profile(cu)));
            app.MapPost("/rest/deposits/terms", (HttpContext c) => Signed(bank, c, cu => { cu.DepositTermsAccepted ??= DateTime.Now; return Profile(cu); }));
            app.MapPost("/rest/deposits/setup", async (HttpContext c) =>
            {
                var r = await Server.Read<DepositCall>(c.Request);
                return Signed(bank, c, cu => Setup(cu, r));
            });
            app.MapPost("/rest/deposits/deposit", async (HttpContext c) =>
            {
                var r = await Server.Read<DepositCall>(c.Request) ?? new DepositCall();
                return Signed(bank, c, cu => r.MessageType == "DepositDetails" || r.Id != null ? Detail(cu, r.Id?.ToString()) : Submit(cu, r));
            });
            app.MapGet("/rest/deposits/history", (HttpContext c, int? offset, int? max, string status) => Signed(bank, c, cu => History(cu, offset ?? 0, max ?? 50, status)));
            app.MapGet("/rest/deposits/history/{id}", (HttpContext c, string id) => Signed(bank, c, cu => Detail(cu, id)));
        }

        static IResult Signed(Bank bank, HttpContext c, Func<Customer, object> work)
        {
            return Server.WithCustomer(bank, c, customer => Server.Write(work(customer)));
        }

        static Ack Refuse(string message) => new Ack { Success = false, Message = message };

        static IEnumerable<Account> EligibleAccounts(Customer c) => c.Accounts.Where(a => Eligible.Contains(a.Type));

        static decimal DepositedToday(Customer c) => c.Deposits.Where(d => d.Date.Date == DateTime.Today && d.Status != "Rejected").Sum(d => d.Amount);

        static DepositProfileAnswer Profile(Customer c) => Server.Set(new DepositProfileAnswer
        {
            Success = true,
            Result = new DepositProfileResult
            {
                TermsAcceptanceIndicator = c.DepositTermsAccepted == null ? "N" : "Y", TermsAndConditions = Terms, PerItemLimit = PerItemLimit, DailyLimit = DailyLimit,
                DepositLimitDesc = string.Create(Us, $"Limits: {PerItemLimit:C2} per check, {DailyLimit:C2} per day ({DailyLimit - DepositedToday(c):C2} left today)."),
                Accounts = new BankAccountReferenceCollection(EligibleAccounts(c).Select(Reference)),
            },
        }, "Profile", Server.Set(new DepositProfile(), "TermsAccepted", c.DepositTermsAccepted, "Nonce", Guid.NewGuid().ToString("N")));

        static object Setup(Customer c, DepositCall r)
        {
            if (c.DepositTermsAccepted == null) return Refuse("Accept the mobile deposit terms first.");
            var draft = c.DepositDraft ??= new MobileDeposit();
            if (r?.FrontImage?.Data != null) draft.Front = r.FrontImage;
            if (r?.BackImage?.Data != null) draft.Back = r.BackImage;
            return Server.Set(new DepositSetupResponse { Success = true }, "FrontImage", draft.Front != null, "BackImage", draft.Back != null);
        }

        // A deposit is recorded as pending on its account: the balance shows it, the available balance waits for the review.
        static object Submit(Customer c, DepositCall r)
        {
            var account = EligibleAccounts(c).FirstOrDefault(a => a.Id == r.Account);
            var draft = c.DepositDraft;
            decimal left = DailyLimit - DepositedToday(c);
            string refusal = c.DepositTermsAccepted == null ? "Accept the mobile deposit terms first."
                : !(r.Amount > 0) ? "Enter the amount of the check."
                : account == null ? "Select an account to deposit to."
                : draft?.Front == null || draft.Back == null ? "Capture the front and back of the check."
                : r.Amount > PerItemLimit ? string.Create(Us, $"The amount is more than the {PerItemLimit:C2} limit per check.")
                : r.Amount > left ? string.Create(Us, $"The amount is more than the {left:C2} left of today's {DailyLimit:C2} limit.")
                : null;
            if (refusal != null) return Refuse(refusal);
            var d = new MobileDeposit { Id = c.Deposits.Select(x => x.Id).DefaultIfEmpty().Max() + 1, Account = account.Id, Amount = r.Amount.Value, Memo = r.Memo, Date = DateTime.Now, Front = draft.Front, Back = draft.Back };
            c.Deposits.Add(d);
            c.DepositDraft = null;
            account.Balance += d.Amount;
            int id = c.Accounts.SelectMany(a => a.Transactions).Select(t => t.Id).DefaultIfEmpty().Max() + 1;
            account.Transactions.Add(new Transaction { Id = id, Date = d.Date.Date, Description = "Mobile deposit" + (string.IsNullOrEmpty(d.Memo) ? "" : " check " + d.Memo), Amount = d.Amount, Pending = true });
            return Answer(c, d);
        }

        static object Detail(Customer c, string id)
        {
            var d = c.Deposits.FirstOrDefault(x => x.Id.ToString() == id);
            return d == null ? Refuse("The deposit was not found.") : Answer(c, d);
        }

        static object History(Customer c, int offset, int max, string status)
        {
            var found = c.Deposits.Where(d => string.IsNullOrEmpty(status) || string.Equals(d.Status, status, StringComparison.OrdinalIgnoreCase)).OrderByDescending(d => d.Date).ToList();
            var page = found.Skip(offset).Take(max).Select(d => Contract(c, d));
            return Server.Set(new DepositSearchResponse { Success = true }, "Deposits", new DepositCollection(page), "IsEnd", (offset + max >= found.Count));
        }

        static DepositResponse Answer(Customer c, MobileDeposit d) => Server.Set(new DepositResponse { Success = true }, "Deposit", Contract(c, d), "FrontImage", d.Front, "BackImage", d.Back);

        static Deposit Contract(Customer c, MobileDeposit d)
        {
            var code = Enum.Parse<DepositStatusCode>(d.Status);
            return Server.Set(new Deposit { Id = d.Id.ToString() }, "Account", Reference(c.Accounts.First(a => a.Id == d.Account)), "Amount", d.Amount, "Memo", d.Memo,
                "CreatedOn", d.Date, "SubmittedOn", d.Date, "Status", Server.Set(new DepositStatus(), "Code", new Enterprise.Enum<DepositStatusCode>(code), "ReferenceCode", "MD" + d.Id.ToString("D6")));
        }

        static BankAccountReference Reference(Account a) => Server.Set(new BankAccountReference(), "Reference", a.Id, "Nickname", a.Name, "Mask", a.Number.Substring(a.Number.Length - 4));

    }

    // The app's deposit request (this version): the Core request plus the deposit id and the message type.
    [DataRoot("request")]
    public class DepositCall : DepositRequest
    {
        [DataAttribute("id", DataSetType.Common)] public long? Id { get; set; }
        [DataAttribute("message_type", DataSetType.Common)] public string MessageType { get; set; }
    }

    // The deposit profile as the app reads it: terms, limits and the accounts deposits may go to.
    [DataRoot("response")]
    public class DepositProfileAnswer : DepositProfileResponse
    {
        [DataProperty("result", DataSetType.Common, DataSetType.Default)] public DepositProfileResult Result { get; set; }
    }

    [DataRoot("result")]
    public class DepositProfileResult
    {
        [DataAttribute("terms_acceptance_indicator", DataSetType.Common)] public string TermsAcceptanceIndicator { get; set; }
        [DataProperty("terms_and_conditions", DataSetType.Common, DataSetType.Default)] public string TermsAndConditions { get; set; }
        [DataProperty("deposit_limit_desc", DataSetType.Common, DataSetType.Default)] public string DepositLimitDesc { get; set; }
        [DataAttribute("per_item_limit", DataSetType.Common)] public decimal? PerItemLimit { get; set; }
        [DataAttribute("daily_limit", DataSetType.Common)] public decimal? DailyLimit { get; set; }
        [DataProperty("accounts", DataSetType.Common, DataSetType.Default)] public BankAccountReferenceCollection Accounts { get; set; }
    }
}
