// Stand-in for the bank's online-banking server: sign-in challenges (security question, access code by SMS or e-mail, user agreement), password recovery and change.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using Enterprise.Security.Authentication;
using Enterprise.Security.Authentication.Challenges;
using Enterprise.Serialization;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;

namespace BankServer
{
    public partial class Customer
    {
        public string Phone { get; set; }
        public string SecurityQuestion { get; set; }
        public string SecurityAnswer { get; set; }
        // The challenges each sign-in must pass: "question", "otp"; "agreement" is added while the agreement is not accepted.
        public List<string> Challenges { get; set; } = new List<string>();
        public bool AgreementAccepted { get; set; } = true;
        public bool StrongMfaRequired { get; set; }
        public string TemporaryPassword { get; set; }
    }

    // What the bank "sent" by SMS or e-mail, by address (the tests read codes here).
    public static class Outbox
    {
        public static readonly ConcurrentDictionary<string, string> Sent = new ConcurrentDictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        public static void Send(string address, string text)
        {
            Sent[address] = text;
            Console.WriteLine("[outbox] to " + address + ": " + text);
        }
    }

    public static class ChallengeEndpoints
    {
        public const string Agreement = "By using Sytador Mobile you agree to the Online Banking Agreement.";
        static readonly ConcurrentDictionary<string, Pending> pending = new ConcurrentDictionary<string, Pending>();

        class Pending
        {
            public Customer Customer;
            public Queue<string> Steps;
            public string Code;
            public int Issued;
        }

        // A sign-in whose password is right: the session stays pending while challenges are left.
        public static AuthenticationResponse Issue(Customer customer, out string token)
        {
            token = null;
            var steps = new Queue<string>(customer.Challenges.Concat(customer.AgreementAccepted ? new string[0] : new[] { "agreement" }).Concat(ContactEndpoints.Offers(customer)));
            if (steps.Count == 0) return null;
            token = Convert.ToHexString(RandomNumberGenerator.GetBytes(24));
            var p = new Pending { Customer = customer, Steps = steps };
            pending[token] = p;
            return Next(p, true, null);
        }

        // What the signed-in app must tell the user: strong MFA is required while the customer has none set up.
        public static AuthenticationMessageCollection Notices(Customer customer) => customer.StrongMfaRequired
            ? new AuthenticationMessageCollection { new AuthenticationMessage { Severity = MessageSeverity.Warning, Type = "StrongMFA", Message = "Your account needs a second way to verify your identity." } } : null;

        public static bool IsTemporary(Customer customer, string password) => customer.TemporaryPassword != null && customer.TemporaryPassword == password;

        public static void Map(WebApplication app, Bank bank)
        {
            app.MapPost("/rest/authentication/advance", async (HttpContext context) =>
            {
                var argument = await Server.ReadArgument(context.Request);
                if (!context.Request.Cookies.TryGetValue(Server.SessionCookie, out var token) || !pending.TryGetValue(token, out var p))
                    return Results.Unauthorized();
                AuthenticationResponse response;
                lock (p)
                {
                    if (argument.Name == "agreement")
                        response = Agree(p, JsonTypeDeserializer.Deserialize<UserAgreement>(argument.Json));
                    else
                        response = Answer(p, argument.Json?.TrimStart().StartsWith("{") == true ? JsonTypeDeserializer.Deserialize<Response>(argument.Json).Value : null);
                }
                if (p.Steps.Count == 0)
                {
                    pending.TryRemove(token, out _);
                    context.Response.Cookies.Append(Server.SessionCookie, bank.Open(p.Customer), new CookieOptions { HttpOnly = true, Path = "/" });
                }
                return Server.Write(response);
            });

            app.MapPost("/rest/authentication/password", async (HttpContext context) =>
            {
                var request = await Server.Read<PasswordRecoveryRequest>(context.Request);
                var customer = string.IsNullOrWhiteSpace(request?.Principal) ? null : bank.Find(request.Principal.Trim());
                if (customer == null || customer.Locked)
                    return Server.Write(new AuthenticationResponse { Success = false, Result = AuthenticationResult.InvalidCredentials, Message = "We could not find that user name." });
                customer.TemporaryPassword = "T" + RandomNumberGenerator.GetInt32(100000, 999999);
                Outbox.Send(customer.Email, customer.TemporaryPassword);
                return Server.Write(new AuthenticationResponse { Success = true, Result = AuthenticationResult.PasswordRecovery, Message = "A temporary password was e-mailed to " + Mask(customer.Email) + "." });
            });

            app.MapPost("/rest/authentication/password/change", async (HttpContext context) =>
            {
                var request = await Server.Read<ChangePasswordRequest>(context.Request);
                return Server.WithCustomer(bank, context, customer =>
                {
                    string error = PasswordRules.Check(request?.Password, customer.UserName);
                    if (error == null)
                    {
                        customer.Password = request.Password;
                        customer.TemporaryPassword = null;
                    }
                    return Server.Write(new MessageResponse { Success = error == null, Message = error });
                });
            });
        }

        static AuthenticationResponse Answer(Pending p, string value)
        {
            var c = p.Customer;
            switch (p.Steps.Peek())
            {
                case "question":
                    if (!string.Equals(value?.Trim(), c.SecurityAnswer, StringComparison.OrdinalIgnoreCase))
                        return Next(p, false, "The answer you entered is incorrect.");
                    break;
                case "otp":
                    string address = value == "sms" ? c.Phone : value == "email" ? c.Email : null;
                    if (address != null)
                    {
                        p.Code = RandomNumberGenerator.GetInt32(100000, 999999).ToString();
                        Outbox.Send(address, p.Code);
                        return Next(p, true, "We sent an access code to " + Mask(address) + ".");
                    }
                    if (p.Code == null || value?.Trim() != p.Code)
                        return Next(p, false, "The access code you entered is incorrect.");
                    break;
                default:
                    return Next(p, false, "Please acknowledge the user agreement.");
            }
            p.Steps.Dequeue();
            return Next(p, true, null);
        }

        static AuthenticationResponse Agree(Pending p, UserAgreement agreement)
        {
            if (p.Steps.Peek() == "emailoffer")
            {
                string refused = ContactEndpoints.TakeOfferedEmail(p.Customer, agreement);
                if (refused != null) return Next(p, false, refused);
                p.Steps.Dequeue();
                return Next(p, true, null);
            }
            if (p.Steps.Peek() != "agreement" || agreement?.Decision?.Value != UserAgreementDecision.Accept)
                return Next(p, false, "Please acknowledge the user agreement.");
            p.Customer.AgreementAccepted = true;
            p.Steps.Dequeue();
            return Next(p, true, null);
        }

        // The next challenge to pass, or the signed-in answer when none is left.
        static AuthenticationResponse Next(Pending p, bool success, string message)
        {
            var c = p.Customer;
            if (p.Steps.Count == 0)
                return new AuthenticationResponse { Success = true, Result = AuthenticationResult.Authenticated, Message = "Welcome, " + c.FirstName + ".", Messages = Notices(c) };
            string step = p.Steps.Peek();
            var challenge = new CredentialsChallenge { Id = ++p.Issued, IsRequired = true, Type = step, Sent = p.Code != null, Message = message };
            if (step == "question") challenge.Subject = c.SecurityQuestion;
            if (step == "agreement") { challenge.Subject = "User Agreement"; challenge.Explanation = Agreement; }
            if (step == "emailoffer") challenge.Subject = "Add an E-mail Address";
            if (step == "otp")
            {
                challenge.Subject = "Verify your identity";
                challenge.Options = new ChallengeOptionCollection {
                    new ChallengeOption { Id = "sms", Type = "Sms", Description = "Text " + Mask(c.Phone) },
                    new ChallengeOption { Id = "email", Type = "Email", Description = "E-mail " + Mask(c.Email) } };
            }
            return new AuthenticationResponse { Success = success, Result = AuthenticationResult.Challenge, Message = message, Challenges = new ChallengeCollection { challenge } };
        }

        static string Mask(string address) => string.IsNullOrEmpty(address) ? "" : address.Contains('@') ? address[0] + "***" + address.Substring(address.IndexOf('@')) : "***-" + address.Substring(Math.Max(0, address.Length - 4));
    }

    // The bank's password rules (the same the app checks).
    public static class PasswordRules
    {
        public static string Check(string password, string userName)
        {
            if (string.IsNullOrEmpty(password) || password.Length < 8 || password.Length > 32) return "The password must be 8 to 32 characters long.";
            if (!password.Any(char.IsUpper) || !password.Any(char.IsLower) || !password.Any(char.IsDigit)) return "The password must contain upper and lower case letters and a number.";
            if (userName != null && password.IndexOf(userName, StringComparison.OrdinalIgnoreCase) >= 0) return "The password must not contain your user name.";
            return null;
        }
    }
}
