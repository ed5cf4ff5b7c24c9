// Stand-in for the bank's online-banking server: debit card management (rest/debitcards/*): enrollment, the card list, turning a card off and on, international use, the per-transaction limit.
using System;
using System.Globalization;
using System.Linq;
using System.Security.Cryptography;
using Bank.Online;
using Bank.Online.Accounts;
using Bank.Online.DebitCards;
using Bank.Online.Enrollment;
using Bank.Online.Security;
using Enterprise.ServiceModel;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using static BankServer.AccountEndpoints;
using CardContract = Bank.Online.DebitCards.DebitCard;

namespace BankServer
{
    public partial class Customer
    {
        public bool CardManagementEnrolled { get; set; }
        public bool CardSecondFactor { get; set; }
        public string CardNonce { get; set; }
    }

    public partial class DebitCard
    {
        public string NameOnCard { get; set; }
        public bool AtmBlocked { get; set; }
        public bool InStoreBlocked { get; set; }
        public bool OnlineBlocked { get; set; }
        public bool InternationalBlocked { get; set; }
        public decimal? Limit { get; set; }
    }

    public static class DebitCardEndpoints
    {
        public const decimal MinimumLimit = 5m;

        public static void Map(WebApplication app, Bank bank)
        {
            app.MapGet("/rest/debitcards/summary", (HttpContext c) => Signed(bank, c, Summary));
            app.MapPost("/rest/debitcards/enroll", async (HttpContext c) =>
            {
                var request = await Server.Read<DebitCardManagementEnrollmentRequest>(c.Request);
                return Signed(bank, c, cu => Enroll(cu, request));
            });
            app.MapPost("/rest/debitcards/permissions", async (HttpContext c) =>
            {
                var request = await Server.Read<DebitCardManagementRequest>(c.Request);
                return Signed(bank, c, cu => Update(cu, request));
            });
        }

        static IResult Signed(Bank bank, HttpContext c, Func<Customer, Ack> work)
        {
            return Server.WithCustomer(bank, c, customer => Server.Write(work(customer)));
        }

        // A refusal: answered like the other endpoints, success false with the status and the reason in the body.
        static T Fail<T>(T response, int status, string message) where T : Ack
        {
            response.Success = false; response.StatusCode = status; response.Message = message;
            return response;
        }

        // The profile (a nonce for the changes, eligibility, whether a second factor is asked) and, once enrolled, the cards.
        static Ack Summary(Customer c)
        {
            c.CardNonce ??= Convert.ToHexString(RandomNumberGenerator.GetBytes(12));
            var protection = Init(new ProtectedSystemInformation(), ("Blocking", c.CardSecondFactor), ("Reason", c.CardSecondFactor ? "second_factor" : null));
            var profile = Init(new DebitCardManagementProfile(), ("Nonce", c.CardNonce), ("IsEligible", c.DebitCards.Count > 0), ("SystemProtection", protection));
            return Init(new OnlineSummaryResponse { Success = true }, ("CardManagementProfile", profile),
                ("DebitCards", c.CardManagementEnrolled ? new DebitCardCollection(c.DebitCards.OrderBy(d => d.Id).Select(d => ToContract(c, d))) : null));
        }

        static Ack Enroll(Customer c, DebitCardManagementEnrollmentRequest request)
        {
            var response = new EnrollmentResponse();
            if (c.DebitCards.Count == 0) return Fail(response, 400, "You have no debit cards eligible for card management.");
            if (request == null || c.CardNonce == null || request.Nonce != c.CardNonce) return Fail(response, 400, "Your card session has expired. Please try again.");
            if (request.Decision?.Value != OptInDecision.Accept) return Fail(response, 400, "You must accept the terms to manage your cards.");
            c.CardManagementEnrolled = true;
            response.Success = true; response.StatusCode = 200; response.Message = "You are enrolled in debit card management.";
            return response;
        }

        // Applies the changes the request names (null leaves a setting as it is); a limit of 0 removes it.
        static Ack Update(Customer c, DebitCardManagementRequest request)
        {
            var response = new DebitCardResponse();
            if (!c.CardManagementEnrolled) return Fail(response, 403, "Accept the debit card management terms first.");
            if (request == null || request.Nonce != c.CardNonce) return Fail(response, 400, "Your card session has expired. Please try again.");
            var card = c.DebitCards.FirstOrDefault(d => d.Id == request.Card);
            if (card == null) return Fail(response, 404, "No such debit card.");
            decimal available = Account(c, card)?.Available ?? 0;
            if (request.Limit is decimal limit && limit != 0 && (limit < MinimumLimit || limit > available))
                return Fail(response, 400, string.Format(CultureInfo.GetCultureInfo("en-US"), "Enter a limit from {0:C} to {1:C}.", MinimumLimit, available));
            if (request.All is bool all) card.Enabled = !all;
            if (request.ATM is bool atm) card.AtmBlocked = atm;
            if (request.InStore is bool inStore) card.InStoreBlocked = inStore;
            if (request.Online is bool online) card.OnlineBlocked = online;
            if (request.International is bool international) card.InternationalBlocked = international;
            if (request.Limit is decimal l) card.Limit = l == 0 ? null : l;
            response.Success = true; response.StatusCode = 200; response.Message = "Your card settings were updated.";
            return Init(response, ("DebitCard", ToContract(c, card)));
        }

        static Account Account(Customer c, DebitCard card) => c.Accounts.FirstOrDefault(a => a.Id == card.Account);

        static CardContract ToContract(Customer c, DebitCard card)
        {
            var account = Account(c, card);
            var primary = account == null ? null : Init(new BankAccountReference(), ("Reference", account.Id), ("Nickname", account.Name), ("Mask", account.Number.Substring(account.Number.Length - 4)));
            var restrictions = new DebitCardRestrictions { All = !card.Enabled, ATM = card.AtmBlocked, InStore = card.InStoreBlocked, Online = card.OnlineBlocked, International = card.InternationalBlocked, Limit = card.Limit };
            return Init(new CardContract { Restrictions = restrictions }, ("Reference", card.Id), ("Nickname", "Debit Card"), ("Mask", card.Number.Substring(card.Number.Length - 4)),
                ("NameOnCard", card.NameOnCard ?? c.FirstName + " " + c.LastName), ("SortOrder", card.Id), ("PrimaryAccount", primary),
                ("Balance", Init(new AccountBalance(), ("AsOf", DateTime.Today), ("Current", (account?.Available ?? 0)))));
        }
    }
}
