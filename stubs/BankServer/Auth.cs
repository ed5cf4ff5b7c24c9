// Stand-in for the bank's online-banking server: sign-in and sign-out (rest/authentication/*).
using Enterprise.Security.Authentication;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;

namespace BankServer
{
    public static class AuthEndpoints
    {
        public const int MaxFailedAttempts = 5;

        public static void Map(WebApplication app, Bank bank)
        {
            app.MapPost("/rest/authentication/signin", async (HttpContext context) =>
            {
                var request = await Server.Read<AuthenticationRequest>(context.Request);
                var response = SignIn(bank, request?.User?.PrincipalName, request?.User?.Password, out string token);
                if (token != null)
                    context.Response.Cookies.Append(Server.SessionCookie, token, new CookieOptions { HttpOnly = true, Path = "/" });
                return Server.Write(response);
            });

            app.MapPost("/rest/authentication/signout", (HttpContext context) => Server.WithCustomer(bank, context, _ =>
            {
                bank.Close(context.Request.Cookies[Server.SessionCookie]);
                context.Response.Cookies.Delete(Server.SessionCookie);
                return Server.Write(new AuthenticationResponse { Success = true, Result = AuthenticationResult.MustAuthenticate, Message = "You have signed out." });
            }));
        }

        static AuthenticationResponse SignIn(Bank bank, string userName, string password, out string token)
        {
            token = null;
            var customer = string.IsNullOrWhiteSpace(userName) ? null : bank.Find(userName.Trim());
            lock (bank)
            {
                if (customer == null)
                    return Failure(AuthenticationResult.InvalidCredentials, "The user name or password you entered is incorrect.");
                if (customer.Locked)
                    return Failure(AuthenticationResult.AccountLockedOut, "Your account is locked.");
                if (customer.Password != password && !ChallengeEndpoints.IsTemporary(customer, password))
                {
                    customer.Locked = ++customer.FailedAttempts >= MaxFailedAttempts;
                    return customer.Locked
                        ? Failure(AuthenticationResult.AccountLockedOut, "Your account is locked.")
                        : Failure(AuthenticationResult.InvalidCredentials, "The user name or password you entered is incorrect.");
                }
                customer.FailedAttempts = 0;
            }
            var challenged = ChallengeEndpoints.Issue(customer, out token);
            if (challenged != null) return challenged;
            token = bank.Open(customer);
            return new AuthenticationResponse { Success = true, Result = AuthenticationResult.Authenticated, Message = "Welcome, " + customer.FirstName + ".", Messages = ChallengeEndpoints.Notices(customer) };
        }

        static AuthenticationResponse Failure(AuthenticationResult result, string message)
        {
            return new AuthenticationResponse { Success = false, StatusCode = (int)result, Result = result, Message = message };
        }
    }
}
