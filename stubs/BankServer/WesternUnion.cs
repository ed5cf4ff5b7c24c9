// Stand-in for Western Union inside the bank server: rates and fees, transfers with their MTCNs, receivers, membership cards (rest/westernunion/*).
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text.Json;
using Bank.Online.WesternUnion;
using Enterprise.ServiceModel;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;

namespace BankServer
{
    public partial class Customer
    {
        public string WesternUnionCard { get; set; }
        public bool WesternUnionCardVerified { get; set; }
        public bool FraudNoticeAccepted { get; set; }
    }

    public class WuTransfer
    {
        public string Mtcn { get; set; }
        public string Sender { get; set; }
        public string SenderGivenName { get; set; }
        public string SenderSurname { get; set; }
        public string Receiver { get; set; }
        public string ReceiverName { get; set; }
        public string Country { get; set; }
        public string Currency { get; set; } = "USD";
        public decimal Amount { get; set; }
        public decimal Fee { get; set; }
        public decimal Rate { get; set; } = 1;
        public decimal Payout { get; set; }
        public string Service { get; set; }
        public int Account { get; set; }
        public DateTime Date { get; set; }
        public MoneyTransferStatus Status { get; set; } = MoneyTransferStatus.Available;
    }

    public class WuSeed
    {
        public Dictionary<string, decimal> Rates { get; set; } = new Dictionary<string, decimal>();
        public List<string> Cards { get; set; } = new List<string>();
        public List<WuTransfer> Transfers { get; set; } = new List<WuTransfer>();
    }

    public static class WesternUnionEndpoints
    {
        // Service types: (fixed fee, share of the amount).
        public static readonly Dictionary<string, (decimal Fixed, decimal Share)> Services = new Dictionary<string, (decimal, decimal)>
        {
            ["MONEY IN MINUTES"] = (5.00m, 0.01m),
            ["NEXT DAY"] = (2.99m, 0.005m),
        };
        public const decimal MaxAmount = 2999.99m;

        class PendingSend { public Customer Customer; public WuTransfer Transfer; public string Code; }
        class PendingReceive { public Customer Customer; public WuTransfer Transfer; }

        public static void Map(WebApplication app, Bank bank)
        {
            var seed = Load();
            var sends = new ConcurrentDictionary<string, PendingSend>();
            var receives = new ConcurrentDictionary<string, PendingReceive>();

            app.MapGet("/rest/westernunion/profile", (HttpContext c) => Server.WithCustomer(bank, c, cu => Server.Write(Profile(cu, seed))));

            app.MapPost("/rest/westernunion/send/validate", async (HttpContext c) =>
            {
                var request = await Server.Read<SendMoneyTransferRequest>(c.Request);
                return Server.WithCustomer(bank, c, cu =>
                {
                    var fail = Validate(cu, seed, request, out var t);
                    if (fail != null) return Server.Write(new SendMoneyTransferResponse { Success = false, Message = fail });
                    if (request.AcceptedFraudNotice == true) cu.FraudNoticeAccepted = true;
                    string nonce = Token();
                    var p = new PendingSend { Customer = cu, Transfer = t, Code = RandomNumberGenerator.GetInt32(100000, 1000000).ToString() };
                    sends[nonce] = p;
                    Outbox.Send(cu.Email, "Your Western Union send code is " + p.Code);
                    return Server.Write(new SendMoneyTransferResponse { Success = true, Nonce = nonce, Transfer = ToContract(t) });
                });
            });

            app.MapPost("/rest/westernunion/send/complete", async (HttpContext c) =>
            {
                var request = await Server.Read<SendMoneyTransferRequest>(c.Request);
                return Server.WithCustomer(bank, c, cu =>
                {
                    string nonce = Server.Get<string>(request, "Nonce");
                    if (nonce == null || !sends.TryGetValue(nonce, out var p) || p.Customer != cu)
                        return Server.Write(new CompleteSendMoneyTransferResponse { Success = false, Message = "This transfer has expired. Please start again." });
                    if (request.Answer?.Trim() != p.Code)
                        return Server.Write(new CompleteSendMoneyTransferResponse { Success = false, Message = "The code you entered is incorrect." });
                    sends.TryRemove(nonce, out _);
                    var t = p.Transfer;
                    var account = cu.Accounts.First(a => a.Id == t.Account);
                    decimal total = t.Amount + t.Fee;
                    if (total > account.Available)
                        return Server.Write(new CompleteSendMoneyTransferResponse { Success = false, Message = "The amount and fee exceed the available balance." });
                    lock (seed)
                    {
                        t.Mtcn = NewMtcn(seed);
                        t.Date = DateTime.Now;
                        seed.Transfers.Add(t);
                    }
                    Debit(account, -total, "Western Union to " + t.ReceiverName + " MTCN " + t.Mtcn);
                    return Server.Write(new CompleteSendMoneyTransferResponse { Success = true, Transfer = ToContract(t), Message = "MTCN " + t.Mtcn });
                });
            });

            app.MapPost("/rest/westernunion/receive/search", async (HttpContext c) =>
            {
                var request = await Server.Read<ReceiveMoneySearchRequest>(c.Request) ?? new ReceiveMoneySearchRequest();
                return Server.WithCustomer(bank, c, cu =>
                {
                    WuTransfer t;
                    lock (seed) t = seed.Transfers.FirstOrDefault(x => x.Mtcn == request.MTCN?.Replace("-", "").Trim());
                    if (t == null || t.Status != MoneyTransferStatus.Available || t.Sender == cu.UserName
                        || !Same(t.SenderGivenName, request.SenderGivenName) || !Same(t.SenderSurname, request.SenderSurname) || !Same(t.Country, request.Country))
                        return Server.Write(new ReceiveMoneyTransferResponse { Success = false, Message = "No transfer matches this MTCN, sender and country." });
                    string nonce = Token();
                    receives[nonce] = new PendingReceive { Customer = cu, Transfer = t };
                    var transfer = new ReceiveMoneyTransfer { MTCN = t.Mtcn, Amount = t.Payout, ExchangeRate = t.Rate, PrincipalAmount = t.Amount, Message = t.SenderGivenName + " " + t.SenderSurname };
                    return Server.Write(new ReceiveMoneyTransferResponse { Success = true, Nonce = nonce, Transfer = transfer });
                });
            });

            app.MapPost("/rest/westernunion/receive/complete", async (HttpContext c) =>
            {
                var request = await Server.Read<ReceiveMoneyTransferRequest>(c.Request);
                return Server.WithCustomer(bank, c, cu =>
                {
                    if (request?.Nonce == null || !receives.TryRemove(request.Nonce, out var p) || p.Customer != cu)
                        return Server.Write(new CompleteReceiveMoneyTransferResponse { Success = false, Message = "This transfer has expired. Please search again." });
                    var account = cu.Accounts.FirstOrDefault(a => a.Id == request.ToAccount && (a.Type == "Checking" || a.Type == "Savings"));
                    if (account == null) return Server.Write(new CompleteReceiveMoneyTransferResponse { Success = false, Message = "Choose a checking or savings account." });
                    lock (seed)
                    {
                        if (p.Transfer.Status != MoneyTransferStatus.Available)
                            return Server.Write(new CompleteReceiveMoneyTransferResponse { Success = false, Message = "This transfer was already paid." });
                        p.Transfer.Status = MoneyTransferStatus.Paid;
                        p.Transfer.Receiver = cu.UserName;
                        p.Transfer.Account = account.Id;
                    }
                    Debit(account, p.Transfer.Payout, "Western Union from " + p.Transfer.SenderGivenName + " " + p.Transfer.SenderSurname + " MTCN " + p.Transfer.Mtcn);
                    var transfer = new ReceiveMoneyTransfer { MTCN = p.Transfer.Mtcn, Amount = p.Transfer.Payout, Message = account.Name };
                    return Server.Write(new CompleteReceiveMoneyTransferResponse { Success = true, Transfer = transfer });
                });
            });

            app.MapPost("/rest/westernunion/membership/add", async (HttpContext c) =>
            {
                var request = await Server.Read<AddMembershipRequest>(c.Request);
                return Server.WithCustomer(bank, c, cu =>
                {
                    string number = Server.Get<string>(request, "Number")?.Replace(" ", "");
                    if (number == null || number.Length != 9 || !number.All(char.IsDigit))
                        return Server.Write(new CardMembershipResponse { Success = false, Message = "A My WU number has 9 digits." });
                    if (!seed.Cards.Contains(number)) return Server.Write(new CardMembershipResponse { Success = false, Message = "Western Union does not know this card." });
                    cu.WesternUnionCard = number;
                    cu.WesternUnionCardVerified = false;
                    return Server.Write(new CardMembershipResponse { Success = true, Membership = Card(cu) });
                });
            });

            app.MapPost("/rest/westernunion/membership/verify", async (HttpContext c) =>
            {
                var request = await Server.Read<VerifyMembershipRequest>(c.Request);
                return Server.WithCustomer(bank, c, cu =>
                {
                    if (cu.WesternUnionCard == null || request?.Number != cu.WesternUnionCard || !Same(request.GivenName, cu.FirstName) || !Same(request.Surname, cu.LastName))
                        return Server.Write(new VerifyMembershipResponse { Success = false, Message = "The card holder's name does not match this card." });
                    cu.WesternUnionCardVerified = true;
                    return Server.Write(Server.Set(new VerifyMembershipResponse { Success = true }, "Membership", Card(cu)));
                });
            });

            app.MapPost("/rest/westernunion/membership/remove", (HttpContext c) => Server.WithCustomer(bank, c, cu =>
            {
                if (cu.WesternUnionCard == null) return Server.Write(new RemoveMembershipResponse { Success = false, Message = "No card is on file." });
                cu.WesternUnionCard = null;
                cu.WesternUnionCardVerified = false;
                return Server.Write(new RemoveMembershipResponse { Success = true });
            }));
        }

        // Amount, currency, service type, account and receiver are checked; the fee and exchange rate are Western Union's.
        public static string Validate(Customer cu, WuSeed seed, SendMoneyTransferRequest r, out WuTransfer t)
        {
            t = null;
            var receiver = r?.Receiver;
            string surname = receiver?.Surname?.FirstOrDefault();
            if (string.IsNullOrWhiteSpace(receiver?.GivenName) || string.IsNullOrWhiteSpace(surname) || string.IsNullOrWhiteSpace(receiver.Country) || string.IsNullOrWhiteSpace(receiver.Place))
                return "Enter the receiver's name, country and city.";
            if (!cu.FraudNoticeAccepted && r.AcceptedFraudNotice != true) return "Please read and accept the fraud protection notice first.";
            if (r.Currency == null || !seed.Rates.TryGetValue(r.Currency, out decimal rate)) return "Western Union does not send this currency.";
            if (r.ServiceOffering == null || !Services.TryGetValue(r.ServiceOffering, out var service)) return "Choose a service type.";
            if (r.Amount == null || r.Amount <= 0 || r.Amount > MaxAmount) return "Enter an amount between $0.01 and $" + MaxAmount + ".";
            var account = cu.Accounts.FirstOrDefault(a => a.Id == r.FromAccount && (a.Type == "Checking" || a.Type == "Savings"));
            if (account == null) return "Choose a checking or savings account.";
            decimal amount = r.Amount.Value, fee = Math.Round(service.Fixed + amount * service.Share, 2);
            if (amount + fee > account.Available) return "The amount and fee exceed the available balance.";
            t = new WuTransfer
            {
                Sender = cu.UserName, SenderGivenName = cu.FirstName, SenderSurname = cu.LastName, ReceiverName = receiver.GivenName.Trim() + " " + surname.Trim(),
                Country = receiver.Country, Currency = r.Currency, Amount = amount, Fee = fee, Rate = rate, Payout = Math.Round(amount * rate, 2), Service = r.ServiceOffering, Account = account.Id,
            };
            return null;
        }

        static WesternUnionHistoryResponse Profile(Customer cu, WuSeed seed)
        {
            List<MoneyTransferSummary> rows;
            lock (seed)
                rows = seed.Transfers.Where(t => t.Sender == cu.UserName || (t.Receiver == cu.UserName && t.Status == MoneyTransferStatus.Paid))
                    .OrderByDescending(t => t.Date)
                    .Select(t => t.Sender == cu.UserName
                        ? new MoneyTransferSummary { MTCN = t.Mtcn, Direction = "Sent", Name = t.ReceiverName, Country = t.Country, Amount = t.Amount, Currency = t.Currency, Payout = t.Payout, Status = t.Status, Date = t.Date }
                        : new MoneyTransferSummary { MTCN = t.Mtcn, Direction = "Received", Name = t.SenderGivenName + " " + t.SenderSurname, Country = t.Country, Amount = t.Payout, Currency = "USD", Payout = t.Payout, Status = t.Status, Date = t.Date })
                    .ToList();
            return new WesternUnionHistoryResponse { Success = true, Name = cu.FirstName + " " + cu.LastName, FraudNoticeAccepted = cu.FraudNoticeAccepted, Membership = Card(cu), Transfers = rows,
                Accounts = cu.Accounts.Where(a => a.Type == "Checking" || a.Type == "Savings").Select(a => new WesternUnionAccount { Id = a.Id, Name = a.Name, Available = a.Available }).ToList() };
        }

        static SendMoneyTransfer ToContract(WuTransfer t)
        {
            var offering = Server.Set(new ServiceOffering(), "Code", t.Service, "Name", t.Service, "ExchangeRate", t.Rate, "PrincipalAmount", t.Amount, "GrossAmount", (t.Amount + t.Fee),
                "PayoutAmount", t.Payout, "OriginatorFees", Server.Set(new TransactionFees(), "Charges", t.Fee));
            return new SendMoneyTransfer { MTCN = t.Mtcn, Amount = t.Amount, ServiceOffering = offering };
        }

        static CardMembership Card(Customer cu) => cu.WesternUnionCard == null ? null
            : new CardMembership { Number = cu.WesternUnionCard, GivenName = cu.FirstName, Surname = cu.LastName, Oid = cu.WesternUnionCardVerified ? "verified" : "unverified" };

        static void Debit(Account account, decimal amount, string description)
        {
            account.Balance += amount;
            account.Available += amount;
            account.Transactions.Add(new Transaction { Id = account.Transactions.Select(x => x.Id).DefaultIfEmpty(0).Max() + 1, Date = DateTime.Now, Description = description, Amount = amount, Pending = true });
        }

        static string NewMtcn(WuSeed seed)
        {
            string mtcn;
            do mtcn = RandomNumberGenerator.GetInt32(0, 1000000000).ToString("D10"); while (seed.Transfers.Any(t => t.Mtcn == mtcn));
            return mtcn;
        }

        static bool Same(string a, string b) => string.Equals(a?.Trim(), b?.Trim(), StringComparison.OrdinalIgnoreCase) && !string.IsNullOrWhiteSpace(a);
        static string Token() => Convert.ToHexString(RandomNumberGenerator.GetBytes(16));

        static WuSeed Load()
        {
            using var doc = JsonDocument.Parse(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "bank.json")));
            return doc.RootElement.TryGetProperty("westernUnion", out var wu)
                ? JsonSerializer.Deserialize<WuSeed>(wu.GetRawText(), new JsonSerializerOptions { PropertyNameCaseInsensitive = true, Converters = { new System.Text.Json.Serialization.JsonStringEnumConverter() } }) : new WuSeed();
        }

    }
}
