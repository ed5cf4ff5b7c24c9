// Stand-in for the bank's online-banking server: Send Money, person to person (rest/p2p/*): terms, contacts, payments, limits, the payment challenge.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using Bank.Online.Contacts;
using Core.Consumer.Accounts;
using Core.Consumer.P2P.Payments;
using Core.Consumer.P2P.Recipients;
using Enterprise.Security.Authentication;
using Enterprise.Security.Authentication.Challenges;
using Enterprise.ServiceModel;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;

namespace BankServer
{
    public partial class Customer
    {
        public DateTime? P2PTermsAccepted { get; set; }
        public List<P2PContact> P2PContacts { get; set; } = new List<P2PContact>();
        public List<P2PTransfer> P2PPayments { get; set; } = new List<P2PTransfer>();
        // The one-time code of the payment challenge sent, and whether it was answered (good for one payment).
        public string P2PCode { get; set; }
        public bool P2PVerified { get; set; }
    }

    public class P2PContact
    {
        public string Id { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string Email { get; set; }
        public string Phone { get; set; }
    }

    public class P2PTransfer
    {
        public string Id { get; set; }
        public string Contact { get; set; }
        public int From { get; set; }
        public decimal Amount { get; set; }
        public DateTime Created { get; set; }
        public DateTime SendOn { get; set; }
        public DateTime? Cancelled { get; set; }
        public string Status { get; set; } = "Pending";
        public string Note { get; set; }
    }

    public static class SendMoneyEndpoints
    {
        public const decimal WeeklyLimit = 2500m;

        public static void Map(WebApplication app, Bank bank)
        {
            app.MapPost("/rest/p2p/terms", async (HttpContext context) =>
            {
                var agreement = Argument<UserAgreement>(await Body(context.Request), "agreement");
                return Server.WithCustomer(bank, context, c =>
                {
                    if (agreement?.Decision?.Value == UserAgreementDecision.Accept) c.P2PTermsAccepted ??= DateTime.Now;
                    return Server.Write(c.P2PTermsAccepted != null
                        ? new AuthenticationResponse { Success = true, Result = AuthenticationResult.Authenticated, Message = "Send Money terms accepted." }
                        : new AuthenticationResponse { Success = false, Result = AuthenticationResult.AccessDelegationDenied, Message = "You need to accept the Send Money terms to use Send Money." });
                });
            });
            Post<object>(app, bank, "profile", (c, _) => Server.Write(new Ack<string>(true, c.Phone ?? c.Phones.FirstOrDefault()?.Number)));
            Post<object>(app, bank, "accounts", (c, _) => Server.Write(new Ack<List<FinancialAccountReference>>(true, c.Accounts.Where(a => a.Type == "Checking")
                .Select(a => new FinancialAccountReference { Id = a.Id.ToString(), Nickname = a.Name, AccountNumber = a.Number }).ToList())));
            Post<object>(app, bank, "recipients", (c, _) => Server.Write(new Ack<RecipientPage>(true, new RecipientPage { End = true, Recipients = new RecipientCollection(c.P2PContacts.Select(ToContract)) })));
            Post<Recipient>(app, bank, "recipients/add", (c, r) => Save(c, r, true));
            Post<Recipient>(app, bank, "recipients/update", (c, r) => Save(c, r, false));
            Post<RecipientDeletion>(app, bank, "recipients/delete", (c, r) =>
            {
                string id = Server.Get<string>(r, "Id");
                if (c.P2PContacts.RemoveAll(x => x.Id == id) == 0) return Refuse("The contact was not found.");
                return Server.Write(new Ack(true) { Message = "Contact deleted." });
            });
            Post<P2PPaymentSearchCriteria>(app, bank, "payments", (c, r) => Server.Write(new Ack<P2PPaymentPage>(true, Page(c, r))));
            Post<P2PLimitRequest>(app, bank, "limits", (c, r) => Server.Write(new Ack<P2PUsageLimits>(true, Limits(c, r?.SendOn ?? DateTime.Today, r?.Amount ?? 0))));
            Post<P2PPaymentCreation>(app, bank, "payments/add", (c, r) => Create(c, r));
            Post<P2PPayment>(app, bank, "payments/cancel", (c, r) => Cancel(c, r?.Id));
            Post<object>(app, bank, "challenge", (c, r) => Challenge(c, Argument<Response>(r, "answer")?.Value), Body);
        }

        // Every Send Money operation needs the signed-in session and the accepted terms; due scheduled payments are sent first.
        static void Post<T>(WebApplication app, Bank bank, string path, Func<Customer, T, IResult> handle, Func<HttpRequest, System.Threading.Tasks.Task<T>> read = null)
        {
            app.MapPost("/rest/p2p/" + path, async (HttpContext context) =>
            {
                var request = read != null ? await read(context.Request) : await Server.Read<T>(context.Request);
                return Server.WithCustomer(bank, context, c =>
                {
                    if (c.P2PTermsAccepted == null) return Refuse("You need to accept the Send Money terms to use Send Money.");
                    foreach (var due in c.P2PPayments.Where(p => p.Status == "Pending" && p.SendOn <= DateTime.Today).ToList()) Send(c, due);
                    return handle(c, request);
                });
            });
        }

        static IResult Save(Customer c, Recipient r, bool adding)
        {
            string email = r?.EmailAddress?.Trim(), phone = new string((r?.Phone?.Number ?? "").Where(char.IsDigit).ToArray());
            string refusal = string.IsNullOrWhiteSpace(r?.GivenName) || string.IsNullOrWhiteSpace(r?.Surname) ? "Enter the contact's first and last name."
                : string.IsNullOrEmpty(email) && phone.Length == 0 ? "Enter the contact's e-mail address or mobile number."
                : !string.IsNullOrEmpty(email) && !System.Text.RegularExpressions.Regex.IsMatch(email, @"^[^@\s]+@[^@\s]+\.[^@\s.]+$") ? "The e-mail address is not valid."
                : phone.Length != 0 && phone.Length != 10 ? "The mobile number must have 10 digits."
                : c.P2PContacts.Any(x => x.Id != r.Id && ((email != null && string.Equals(x.Email, email, StringComparison.OrdinalIgnoreCase)) || (phone.Length > 0 && x.Phone == phone))) ? "A contact with this e-mail address or mobile number already exists."
                : null;
            if (refusal != null) return Refuse(refusal);
            var contact = adding ? new P2PContact { Id = "C" + (c.P2PContacts.Select(x => int.TryParse(x.Id.TrimStart('C'), out int n) ? n : 0).DefaultIfEmpty().Max() + 1) } : c.P2PContacts.FirstOrDefault(x => x.Id == r.Id);
            if (contact == null) return Refuse("The contact was not found.");
            contact.FirstName = r.GivenName.Trim(); contact.LastName = r.Surname.Trim(); contact.Email = string.IsNullOrEmpty(email) ? null : email; contact.Phone = phone.Length == 0 ? null : phone;
            if (adding) c.P2PContacts.Add(contact);
            return Server.Write(new Ack<Recipient>(true, ToContract(contact)) { Message = adding ? "Contact added." : "Contact saved." });
        }

        // A payment: the amount within the limits and the balance, a contact, an account, today or a later send date; a verified challenge first.
        static IResult Create(Customer c, P2PPaymentCreation r)
        {
            var contact = c.P2PContacts.FirstOrDefault(x => x.Id == r?.Recipient);
            var from = c.Accounts.FirstOrDefault(a => a.Id.ToString() == r?.FundingAccount);
            var sendOn = (r?.Occurs ?? DateTime.Today).Date;
            var limits = Limits(c, sendOn, 0);
            string refusal = contact == null ? "Select a contact to send money to."
                : from == null || from.Type != "Checking" ? "Select a checking account to send from."
                : !(r.Amount >= 0.01m) ? "Enter an amount of at least $0.01."
                : r.Amount > limits.TransactionAmount ? "The amount is above your weekly Send Money limit of " + WeeklyLimit.ToString("C2", Culture) + " (" + limits.TransactionAmount.Value.ToString("C2", Culture) + " left)."
                : sendOn < DateTime.Today ? "The send date cannot be in the past."
                : sendOn == DateTime.Today && r.Amount > from.Available ? "The amount is more than the available balance."
                : null;
            if (refusal != null) return Refuse(refusal);
            if (!c.P2PVerified) return Server.Write(new Ack<P2PPayment>(428, "Verify it's you to send this payment.") { Success = false });
            c.P2PVerified = false;
            var p = new P2PTransfer
            {
                Id = "P" + (c.P2PPayments.Count + 1), Contact = contact.Id, From = from.Id, Amount = r.Amount.Value, Created = DateTime.Now, SendOn = sendOn, Note = r.RecipientNote,
            };
            c.P2PPayments.Add(p);
            if (sendOn <= DateTime.Today) Send(c, p);
            return Server.Write(new Ack<P2PPayment>(true, ToContract(c, p)) { Message = p.Status == "Complete" ? "Payment sent." : "Payment scheduled." });
        }

        // The money leaves the account: a debit in its history, the payment complete.
        static void Send(Customer c, P2PTransfer p)
        {
            var from = c.Accounts.First(a => a.Id == p.From);
            var contact = c.P2PContacts.FirstOrDefault(x => x.Id == p.Contact);
            if (p.Amount > from.Available) { p.Status = "Failed"; return; }
            from.Balance -= p.Amount; from.Available -= p.Amount;
            int id = c.Accounts.SelectMany(a => a.Transactions).Select(x => x.Id).DefaultIfEmpty().Max() + 1;
            from.Transactions.Add(new Transaction { Id = id, Date = p.SendOn, Description = "Send Money to " + contact?.FirstName + " " + contact?.LastName, Amount = -p.Amount });
            p.Status = "Complete";
        }

        static IResult Cancel(Customer c, string id)
        {
            var p = c.P2PPayments.FirstOrDefault(x => x.Id == id);
            if (p == null) return Refuse("The payment was not found.");
            if (p.Status != "Pending") return Refuse("Only a scheduled payment can be cancelled; this one is " + p.Status.ToLowerInvariant() + ".");
            p.Status = "Cancelled"; p.Cancelled = DateTime.Now;
            return Server.Write(new Ack<P2PPayment>(true, ToContract(c, p)) { Message = "Payment cancelled." });
        }

        // The payment challenge: asked, a code goes to the customer's e-mail; answered, the next payment may go.
        static IResult Challenge(Customer c, string answer)
        {
            if (string.IsNullOrEmpty(answer) || c.P2PCode == null)
            {
                c.P2PCode = RandomNumberGenerator.GetInt32(100000, 1000000).ToString();
                Outbox.Send(c.Email, "Your Sytador Send Money code is " + c.P2PCode);
                var challenge = new CredentialsChallenge { Id = 1, IsRequired = true, Type = "otp", Subject = "Enter the code we sent to " + c.Email };
                return Server.Write(new AuthenticationResponse { Success = true, Result = AuthenticationResult.Challenge, Message = challenge.Subject, Challenges = new ChallengeCollection { challenge } });
            }
            if (answer.Trim() != c.P2PCode)
                return Server.Write(new AuthenticationResponse { Success = false, Result = AuthenticationResult.InvalidChallengeAnswer, Message = "The code is not correct." });
            c.P2PCode = null; c.P2PVerified = true;
            return Server.Write(new AuthenticationResponse { Success = true, Result = AuthenticationResult.Authenticated, Message = "Verified." });
        }

        // What may still be sent in the week of the send date (seven days up to it).
        static P2PUsageLimits Limits(Customer c, DateTime sendOn, decimal amount)
        {
            decimal used = c.P2PPayments.Where(p => p.Status != "Cancelled" && p.Status != "Failed" && p.SendOn > sendOn.AddDays(-7) && p.SendOn <= sendOn).Sum(p => p.Amount);
            decimal left = Math.Max(0, WeeklyLimit - used);
            return new P2PUsageLimits { AsOf = DateTime.Now, TransactionAmount = left, ExceedsLimits = amount > left };
        }

        static P2PPaymentPage Page(Customer c, P2PPaymentSearchCriteria r)
        {
            var all = c.P2PPayments.OrderByDescending(p => p.Created).Where(p => r?.Recipients == null || r.Recipients.Count == 0 || r.Recipients.Any(id => id.ToString() == p.Contact)).ToList();
            int offset = r?.Offset ?? 0, max = r?.Max ?? 20;
            return new P2PPaymentPage { End = offset + max >= all.Count, Payments = new P2PPaymentCollection(all.Skip(offset).Take(max).Select(p => (IP2PPayment)ToContract(c, p))) };
        }

        static Recipient ToContract(P2PContact x) => new Recipient
        {
            Id = x.Id, GivenName = x.FirstName, Surname = x.LastName, DisplayAs = x.FirstName + " " + x.LastName, EmailAddress = x.Email,
            SendEmailNotifications = x.Email != null, Phone = x.Phone == null ? null : Server.Set(new PhoneNumber(), "Number", x.Phone), SendSmsNotifications = x.Phone != null,
        };

        static P2PPayment ToContract(Customer c, P2PTransfer p)
        {
            var contact = c.P2PContacts.FirstOrDefault(x => x.Id == p.Contact);
            var from = c.Accounts.First(a => a.Id == p.From);
            return new P2PPayment
            {
                Id = p.Id, Status = Enum.Parse<PaymentProcessingStatus>(p.Status), Created = p.Created, Cancelled = p.Cancelled, Amount = p.Amount,
                Recipient = new RecipientReference { Id = p.Contact, DisplayAs = contact == null ? "(deleted contact)" : contact.FirstName + " " + contact.LastName },
                FundingAccount = new FinancialAccountReference { Id = from.Id.ToString(), Nickname = from.Name, AccountNumber = from.Number },
                DateProvided = ScheduleDateType.Send, SendOn = p.SendOn, DeliverOn = p.SendOn, RecipientNote = p.Note,
                DeliveryMethod = contact?.Phone != null ? "SMS" : "Email", DeliveryAddressEmail = contact?.Email, DeliveryAddressPhone = contact?.Phone,
            };
        }

        // The request's named arguments (the request and the answers beside it).
        static async System.Threading.Tasks.Task<object> Body(HttpRequest request)
        {
            string body = await new System.IO.StreamReader(request.Body).ReadToEndAsync();
            return string.IsNullOrWhiteSpace(body) ? null : System.Text.Json.JsonDocument.Parse(body).RootElement.Clone();
        }

        static T Argument<T>(object body, string name)
            => body is System.Text.Json.JsonElement e && e.TryGetProperty(name, out var value) && value.ValueKind == System.Text.Json.JsonValueKind.Object ? Enterprise.Serialization.JsonTypeDeserializer.Deserialize<T>(value.GetRawText()) : default;

        static readonly System.Globalization.CultureInfo Culture = System.Globalization.CultureInfo.GetCultureInfo("en-US");
        static IResult Refuse(string message) => Server.Write(new Ack { Success = false, Message = message });
    }
}
