// Stand-in for the bank's online-banking server: credit score (rest/creditscore/*) with a plain credit bureau computing the score and its factors from the customer's accounts.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Text.RegularExpressions;
using Bank.Online;
using Bank.Online.CreditScore;
using Bank.Online.Enrollment;
using Bank.Vendors.CSID.Enrollment;
using Bank.Vendors.CSID.Score;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;

namespace BankServer
{
    public partial class Customer
    {
        public CreditFile Credit { get; set; } = new CreditFile();
    }

    // The customer's file at the bureau and the enrolment's state.
    public class CreditFile
    {
        public string Ssn { get; set; }
        public bool TermsAccepted { get; set; }
        public DateTime? EnrolledOn { get; set; }
        public int Failures { get; set; }
        public bool Locked { get; set; }
        public string Nonce { get; set; }
        public string Code { get; set; }
        public bool Verified { get; set; }
    }

    public static class CreditBureau
    {
        public const int MaxSsnFailures = 3;

        // How the bureau answers: null when well; "error" (no data), "4" (error code four), "exception", "updating" (no score yet), "maintenance".
        public static string Fault = Environment.GetEnvironmentVariable("CREDIT_BUREAU_FAULT");

        // The score as of a day: deposits, credit use, payments and the history's length, each a factor.
        public static CreditScore Score(Customer customer, DateTime asOf)
        {
            decimal BalanceAt(Account a) => a.Balance - a.Transactions.Where(t => t.Date.Date > asOf.Date).Sum(t => t.Amount);
            var positive = new List<ScoreFactor>();
            var negative = new List<ScoreFactor>();
            int score = 600;
            void Factor(int points, int code, string text, string details, string tip)
            {
                score += points;
                (points >= 0 ? positive : negative).Add(new ScoreFactor { Code = code, ShortDescription = text, DetailedDescription = details, ScoreTip = tip });
            }

            decimal deposits = customer.Accounts.Where(a => a.Type == "Checking" || a.Type == "Savings").Sum(BalanceAt);
            if (deposits >= 10000) Factor(40, 1, "Strong deposit balances", $"Your deposits total ${deposits:N2}.", null);
            else if (deposits >= 2000) Factor(20, 1, "Steady deposit balances", $"Your deposits total ${deposits:N2}.", "Keep building your savings.");
            else Factor(-20, 1, "Low deposit balances", $"Your deposits total ${deposits:N2}.", "A savings cushion helps your score.");

            var lines = customer.Accounts.Where(a => a.Type == "LineOfCredit" && a.Limit > 0).ToList();
            if (lines.Count > 0)
            {
                decimal use = lines.Sum(a => Math.Max(0, -BalanceAt(a))) / lines.Sum(a => a.Limit);
                if (use < 0.1m) Factor(60, 2, "Very low credit utilization", $"You use {use * 100:0}% of your credit lines.", null);
                else if (use < 0.3m) Factor(30, 2, "Low credit utilization", $"You use {use * 100:0}% of your credit lines.", "Keep your balances under 30% of your limits.");
                else Factor(-50, 2, "High credit utilization", $"You use {use * 100:0}% of your credit lines.", "Pay your balances down below 30% of your limits.");
            }

            var late = customer.Accounts.Where(a => (a.Type == "Loan" || a.Type == "LineOfCredit") && a.PaymentDue > 0 && a.DueDate < asOf.Date).ToList();
            if (late.Count > 0) Factor(-80 * late.Count, 3, "Late payments", $"{late.Count} payment(s) past due.", "Pay every bill by its due date.");
            else if (customer.Accounts.Any(a => a.Type == "Loan" || a.Type == "LineOfCredit")) Factor(35, 3, "On-time payments", "No payment is past due.", null);

            var first = customer.Accounts.SelectMany(a => a.Transactions).Select(t => t.Date).DefaultIfEmpty(asOf).Min();
            int months = Math.Max(0, (asOf.Year - first.Year) * 12 + asOf.Month - first.Month);
            if (months >= 24) Factor(40, 4, "Long credit history", $"{months} months of history.", null);
            else if (months >= 6) Factor(15, 4, "Established credit history", $"{months} months of history.", null);
            else Factor(-25, 4, "Short credit history", $"{months} months of history.", "Your score grows as your accounts age.");

            if (customer.Accounts.Select(a => a.Type).Distinct().Count() >= 3) Factor(20, 5, "Good mix of accounts", "Deposits, loans and credit lines.", null);
            return new CreditScore { Date = asOf.Date, Score = Math.Clamp(score, 300, 850), Bureau = "Experian", PositiveFactors = positive, NegativeFactors = negative };
        }

        // The last five month-end scores and today's.
        public static List<CreditScore> History(Customer customer, DateTime today)
            => Enumerable.Range(1, 5).Reverse().Select(i => Score(customer, new DateTime(today.Year, today.Month, 1).AddMonths(1 - i).AddDays(-1))).Append(Score(customer, today)).ToList();
    }

    public static class CreditScoreEndpoints
    {
        static readonly Regex SsnFormat = new Regex(@"^\d{3}-?\d{2}-?\d{4}$");

        public static void Map(WebApplication app, Bank bank)
        {
            app.MapGet("/rest/creditscore/profile/", (HttpContext c) => Server.WithCustomer(bank, c, cu => Server.Write(Server.Set(new OnlineSummaryResponse { Success = true }, "CreditScoreProfile", Profile(cu)))));
            app.MapGet("/rest/creditscore/", (HttpContext c) => Server.WithCustomer(bank, c, cu => Server.Write(Score(cu))));
            app.MapPost("/rest/creditscore/terms/", (HttpContext c) => Server.WithCustomer(bank, c, cu =>
            {
                if (CreditBureau.Fault == "maintenance") return Server.Write(new CreditScoreEnrollmentResponse { Success = true, Code = "SecondaryBackup" });
                cu.Credit.TermsAccepted = true;
                return Server.Write(new CreditScoreEnrollmentResponse { Success = true });
            }));
            app.MapPost("/rest/creditscore/enroll/", async (HttpContext c) =>
            {
                var request = await Server.Read<CreditScoreEnrollmentRequest>(c.Request) ?? new CreditScoreEnrollmentRequest();
                return Server.WithCustomer(bank, c, cu => Server.Write(Enroll(cu, request.SSN)));
            });
            app.MapPost("/rest/creditscore/enroll/code/", async (HttpContext c) =>
            {
                var request = await Server.Read<CreditScoreEnrollmentRequest>(c.Request) ?? new CreditScoreEnrollmentRequest();
                return Server.WithCustomer(bank, c, cu =>
                {
                    if (cu.Credit.Nonce == null || request.Nonce != cu.Credit.Nonce) return Server.Write(Failed("The enrolment has expired. Start again."));
                    cu.Credit.Code = RandomNumberGenerator.GetInt32(100000, 1000000).ToString();
                    Outbox.Send(cu.Email, cu.Credit.Code);
                    return Server.Write(new CreditScoreEnrollmentResponse { Success = true, Nonce = cu.Credit.Nonce });
                });
            });
            app.MapPost("/rest/creditscore/enroll/verify/{code}/", async (HttpContext c, string code) =>
            {
                var request = await Server.Read<CreditScoreEnrollmentRequest>(c.Request) ?? new CreditScoreEnrollmentRequest();
                return Server.WithCustomer(bank, c, cu => Server.Write(Verify(cu, request.Nonce, code)));
            });
            app.MapPost("/rest/creditscore/unenroll/", (HttpContext c) => Server.WithCustomer(bank, c, cu =>
            {
                if (cu.Credit.EnrolledOn == null) return Server.Write(Failed("You are not enrolled in Score Tracker."));
                cu.Credit.EnrolledOn = null;
                cu.Credit.Nonce = null;
                return Server.Write(new CreditScoreEnrollmentResponse { Success = true, Message = "You are unenrolled from Score Tracker." });
            }));
        }

        static CreditScoreEnrollmentResponse Failed(string message) => new CreditScoreEnrollmentResponse { Success = false, Message = message };

        public static CreditScoreEnrollmentResponse Enroll(Customer cu, string ssn)
        {
            var file = cu.Credit;
            if (file.Locked) return new CreditScoreEnrollmentResponse { Success = false, IsLocked = true, Message = "Score Tracker is locked." };
            if (!file.TermsAccepted) return Failed("Accept the Score Tracker terms first.");
            if (ssn == null || !SsnFormat.IsMatch(ssn) || ssn.Replace("-", "") != file.Ssn?.Replace("-", ""))
            {
                file.Locked = ++file.Failures >= CreditBureau.MaxSsnFailures;
                return new CreditScoreEnrollmentResponse { Success = false, InvalidLast4Ssn = true, IsLocked = file.Locked, Message = "The SSN does not match our records." };
            }
            file.Failures = 0;
            file.Nonce = Convert.ToHexString(RandomNumberGenerator.GetBytes(12));
            return new CreditScoreEnrollmentResponse { Success = true, Nonce = file.Nonce };
        }

        public static CreditScoreEnrollmentResponse Verify(Customer cu, string nonce, string code)
        {
            var file = cu.Credit;
            if (file.Nonce == null || nonce != file.Nonce || file.Code == null) return Failed("The enrolment has expired. Start again.");
            if (code != file.Code) return Failed("The access code is not correct.");
            file.EnrolledOn = DateTime.Today;
            file.Code = null;
            return new CreditScoreEnrollmentResponse { Success = true, Enrollment = Enrollment(file) };
        }

        public static CreditScoreResponse Score(Customer cu)
        {
            if (cu.Credit.EnrolledOn == null) return new CreditScoreResponse { Success = false, Code = "NotEnrolled", Message = "You are not enrolled in Score Tracker." };
            switch (CreditBureau.Fault)
            {
                case "error": return new CreditScoreResponse { Success = true, ErrorGettingData = true, Message = "The bureau sent no data." };
                case "4": return new CreditScoreResponse { Success = false, Code = "4", Message = "The bureau cannot match the customer's file." };
                case "exception": return new CreditScoreResponse { Success = false, Code = "500", Message = "The bureau's service failed." };
                case "updating": return new CreditScoreResponse { Success = true, ScoreHistory = new List<CreditScore>() };
            }
            return new CreditScoreResponse { Success = true, ScoreHistory = CreditBureau.History(cu, DateTime.Today) };
        }

        static CreditScoreEnrollment Enrollment(CreditFile file) => new CreditScoreEnrollment { EnrollmentUtc = file.EnrolledOn, IsLocked = file.Locked };

        static CreditScoreManagementProfile Profile(Customer cu)
        {
            var profile = new CreditScoreManagementProfile();
            Server.Set(profile, "IsEligible", cu.Credit.Ssn != null);
            Server.Set(profile, "Nonce", cu.Credit.Nonce);
            return Server.Set(profile, "Enrollment", Enrollment(cu.Credit));
        }

    }
}
