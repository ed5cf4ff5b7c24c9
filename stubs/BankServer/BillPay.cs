// Stand-in for the bank's online-banking server: bill pay (rest/payments/*): enrolment, payees, scheduled and past payments.
using System;
using System.Linq;
using Bank.Online.Accounts;
using Bank.Online.Payments;
using Bank.Online.Scheduling;
using Enterprise;
using Enterprise.ServiceModel;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Contract = Bank.Online.Payments;

namespace BankServer
{
    public partial class Customer
    {
        public DateTime? BillPayEnrolledOn { get; set; }
    }

    public static class BillPayEndpoints
    {
        static readonly string[] Sources = { "Checking", "Savings" };

        public static void Map(WebApplication app, Bank bank)
        {
            Handle<object>(app, bank, "/rest/payments/profile", (c, _) => Profile(c));
            Handle<object>(app, bank, "/rest/payments/enroll", (c, _) => { c.BillPayEnrolledOn ??= DateTime.Now; return Profile(c); });
            Handle<object>(app, bank, "/rest/payments/payees", (c, _) => Payees(c, c.Payees));
            Handle<Contract.Payee>(app, bank, "/rest/payments/payees/add", (c, r) => AddPayee(c, r));
            Handle<object>(app, bank, "/rest/payments/options", (c, _) => Server.Write(Server.Set(new PaymentSetupOptionsResponse { Success = true }, "Nonce", Guid.NewGuid().ToString("N"), "FundingAccounts", Funding(c))));
            Handle<PaymentSearchRequest>(app, bank, "/rest/payments/search", (c, r) => Search(bank, c, r));
            Handle<PaymentSetupRequest>(app, bank, "/rest/payments/setup", (c, r) => Setup(bank, c, r));
            Handle<PaymentRequest>(app, bank, "/rest/payments/detail", (c, r) => Detail(bank, c, Server.Get<string>(r, "Id")));
            Handle<PaymentCancelRequest>(app, bank, "/rest/payments/cancel", (c, r) => Cancel(bank, c, Server.Get<string>(r, "Id")));
        }

        // GET or POST; every call first makes the payments that are due (on their date the money leaves the account).
        static void Handle<T>(WebApplication app, Bank bank, string path, Func<Customer, T, IResult> handle)
        {
            app.MapMethods(path, new[] { "GET", "POST" }, async (HttpContext context) =>
            {
                var request = await Server.Read<T>(context.Request);
                return Server.WithCustomer(bank, context, customer =>
                {
                    foreach (var due in customer.Payments.Where(p => p.Status == "Scheduled" && p.Date <= DateTime.Today).ToList()) Process(customer, due);
                    return handle(customer, request);
                });
            });
        }

        static IResult Profile(Customer c)
        {
            var profile = Server.Set(new PaymentProfile(), "Id", c.UserName, "IsEnrolled", c.BillPayEnrolledOn != null, "EnrolledOn", c.BillPayEnrolledOn);
            return Server.Write(Server.Set(new PaymentProfileResponse { Success = true }, "Profile", profile, "FundingAccounts", Funding(c)));
        }

        static BankAccountReferenceCollection Funding(Customer c) => new BankAccountReferenceCollection(c.Accounts.Where(a => Sources.Contains(a.Type)).Select(a =>
            Server.Set(new BankAccountReference(), "Reference", a.Id, "Nickname", a.Name, "Mask", a.Number.Substring(a.Number.Length - 4), "SortOrder", a.Id,
                "Balance", Server.Set(new AccountBalance(), "Current", a.Balance, "Limit", a.Available))));

        static IResult Payees(Customer c, System.Collections.Generic.IEnumerable<Payee> payees)
            => Server.Write(Server.Set(new PayeeSearchResponse { Success = true }, "Payees", new PayeeCollection(payees.Select(ToContract))));

        static IResult AddPayee(Customer c, Contract.Payee r)
        {
            string name = r?.Name?.Trim(), account = r?.AccountNumber?.Trim();
            string refusal = string.IsNullOrEmpty(name) ? "Enter the payee's name."
                : string.IsNullOrEmpty(account) ? "Enter your account number with the payee."
                : c.Payees.Any(p => string.Equals(p.Name, name, StringComparison.OrdinalIgnoreCase) && p.AccountNumber == account) ? "This payee is already on your list."
                : null;
            if (refusal != null) return Refuse(refusal);
            var payee = new Payee { Id = c.Payees.Select(p => p.Id).DefaultIfEmpty().Max() + 1, Name = name, Nickname = string.IsNullOrWhiteSpace(r.Nickname) ? null : r.Nickname.Trim(), AccountNumber = account };
            c.Payees.Add(payee);
            return Payees(c, new[] { payee });
        }

        static Contract.Payee ToContract(Payee p) => Server.Set(new Contract.Payee(), "Id", p.Id.ToString(), "Name", p.Name, "Nickname", p.Nickname, "AccountNumber", p.AccountNumber,
            "CutOffTime", (DateTime.Today + TransferEndpoints.CutOff), "LeadDays", 2);

        static IResult Search(Bank bank, Customer c, PaymentSearchRequest r)
        {
            var state = r?.State == null ? (TaskOccurrenceState?)null : (TaskOccurrenceState)r.State;
            var found = c.Payments.Where(p => state == null ? p.Status != "Cancelled" : State(p) == state)
                .Where(p => (r?.From == null || p.Date >= r.From.Value.Date) && (r?.Thru == null || p.Date <= r.Thru.Value.Date))
                .OrderByDescending(p => p.Date).Select(p => Server.Set(new PaymentSearchResult(), "Schedule", Schedule(c, p), "Occurrence", Occurrence(bank, c, p)));
            return Server.Write(Server.Set(new PaymentSearchResponse { Success = true }, "Payments", new PaymentSearchCollection(found)));
        }

        static TaskOccurrenceState State(Payment p) => p.Status switch { "Scheduled" => TaskOccurrenceState.Scheduled, "Cancelled" => TaskOccurrenceState.Cancelled, "Error" => TaskOccurrenceState.Error, _ => TaskOccurrenceState.Processed };

        // The payment is refused without a payee or funding account, an amount above zero, or with a date before the first day still open.
        static IResult Setup(Bank bank, Customer c, PaymentSetupRequest r)
        {
            var payee = c.Payees.FirstOrDefault(p => p.Id.ToString() == r?.Payee);
            var from = c.Accounts.FirstOrDefault(a => a.Id.ToString() == r?.FundingAccount && Sources.Contains(a.Type));
            var date = (Server.Get<DateTime?>(r?.Schedule, "From") ?? TransferEndpoints.FirstOpenDay(bank, DateTime.Now)).Date;
            var first = TransferEndpoints.FirstOpenDay(bank, DateTime.Now);
            string refusal = c.BillPayEnrolledOn == null ? "Accept the bill pay terms first."
                : payee == null ? "Select a payee."
                : from == null ? "Select an account to pay from."
                : !(r.Amount > 0) ? "Enter an amount greater than zero."
                : date < first || !TransferEndpoints.IsOpen(bank, date) ? "Payments can be made on business days from " + first.ToString("MM/dd/yyyy") + "."
                : date == DateTime.Today && r.Amount > from.Available ? "The amount is more than the available balance."
                : null;
            if (refusal != null) return Refuse(refusal);
            var p = new Payment { Id = c.Payments.Select(x => x.Id).DefaultIfEmpty().Max() + 1, Payee = payee.Id, From = from.Id, Amount = r.Amount.Value, Date = date, Memo = r.Memo, Status = "Scheduled" };
            c.Payments.Add(p);
            if (date <= DateTime.Today) Process(c, p);
            return Server.Write(Server.Set(new PaymentSetupResponse { Success = true }, "Confirmation", "BP" + p.Id.ToString("D6"), "Schedule", Schedule(c, p), "Occurrence", Occurrence(bank, c, p)));
        }

        // On its date the payment is made: the money leaves the funding account and it moves to the history.
        public static void Process(Customer c, Payment p)
        {
            var from = c.Accounts.First(a => a.Id == p.From);
            if (p.Amount > from.Available) { p.Status = "Error"; return; }
            from.Balance -= p.Amount; from.Available -= p.Amount;
            int id = c.Accounts.SelectMany(a => a.Transactions).Select(x => x.Id).DefaultIfEmpty().Max() + 1;
            from.Transactions.Add(new Transaction { Id = id, Date = p.Date, Description = "Bill payment " + c.Payees.First(x => x.Id == p.Payee).Name, Amount = -p.Amount });
            p.Status = "Paid";
        }

        static IResult Detail(Bank bank, Customer c, string id)
        {
            var p = c.Payments.FirstOrDefault(x => x.Id.ToString() == id);
            if (p == null) return Refuse("The payment was not found.");
            var history = new PaymentHistoryCollection(c.Payments.Where(h => h.Payee == p.Payee && h != p && State(h) == TaskOccurrenceState.Processed).Select(h => Occurrence(bank, c, h)));
            return Server.Write(Server.Set(new PaymentResponse { Success = true }, "Schedule", Schedule(c, p), "Occurrence", Occurrence(bank, c, p), "History", history));
        }

        static IResult Cancel(Bank bank, Customer c, string id)
        {
            var p = c.Payments.FirstOrDefault(x => x.Id.ToString() == id);
            if (p == null || p.Status != "Scheduled") return Refuse("Only a scheduled payment can be cancelled.");
            p.Status = "Cancelled";
            return Server.Write(Server.Set(new PaymentCancelResponse { Success = true }, "Schedule", Schedule(c, p), "Cancelled", Occurrence(bank, c, p)));
        }

        static PaymentSchedule Schedule(Customer c, Payment p)
        {
            var from = c.Accounts.First(a => a.Id == p.From);
            var state = p.Status switch { "Scheduled" => TaskScheduleState.Active, "Cancelled" => TaskScheduleState.Cancelled, "Error" => TaskScheduleState.Suspended, _ => TaskScheduleState.Completed };
            return Server.Set(new PaymentSchedule(), "Id", p.Id.ToString(), "Payee", ToContract(c.Payees.First(x => x.Id == p.Payee)), "Amount", p.Amount, "Memo", p.Memo,
                "FromAccount", Server.Set(new BankAccountReference(), "Reference", from.Id, "Nickname", from.Name, "Mask", from.Number.Substring(from.Number.Length - 4)),
                "State", new Enum<TaskScheduleState>(state), "From", p.Date, "Thru", p.Date, "MaxOccurrences", 1, "Frequency", new Enum<DateFrequency>(DateFrequency.Once));
        }

        // Delivered two business days after its date (the payees' LeadDays), on the transfer calendar.
        static Contract.PaymentOccurrence Occurrence(Bank bank, Customer c, Payment p)
        {
            var deliverBy = p.Date;
            for (int days = 0; days < 2; ) if (TransferEndpoints.IsOpen(bank, deliverBy = deliverBy.AddDays(1))) days++;
            var outcome = p.Status switch { "Paid" => PaymentOutcomeType.Successful, "Error" => PaymentOutcomeType.Failed, _ => PaymentOutcomeType.Pending };
            return Server.Set(new Contract.PaymentOccurrence(), "Id", p.Id + ".1", "Amount", p.Amount, "Memo", p.Memo, "DeliverBy", deliverBy, "ScheduledFor", p.Date,
                "State", new Enum<TaskOccurrenceState>(State(p)), "Outcome", Server.Set(new PaymentOutcome(), "Name", p.Status, "Type", outcome));
        }

        static IResult Refuse(string message) => Server.Write(new Ack { Success = false, Message = message });

    }
}
