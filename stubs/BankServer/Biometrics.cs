// Stand-in for the bank's online-banking server: fingerprint sign-in (rest/authentication/biometric/*): a device enrolls for a token, then signs in with it.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using Enterprise.Security.Authentication;
using Enterprise.Security.Authentication.Credentials;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;

namespace BankServer
{
    public partial class Customer
    {
        // The devices enrolled for fingerprint sign-in: credential id and the token each signs in with.
        public List<UserCredential> Devices { get; set; } = new List<UserCredential>();
    }

    public static class BiometricEndpoints
    {
        public static void Map(WebApplication app, Bank bank)
        {
            app.MapPost("/rest/authentication/biometric/enroll", async (HttpContext context) =>
            {
                var request = await Server.Read<UserCredentialCreation>(context.Request);
                return Server.WithCustomer(bank, context, customer =>
                {
                    var device = new UserCredential { Id = "D" + RandomNumberGenerator.GetInt32(100000, 999999), Type = request?.Type ?? "fingerprint", Subject = customer.UserName, Tag = request?.Subject, PublicKey = Convert.ToHexString(RandomNumberGenerator.GetBytes(24)), Established = DateTime.UtcNow };
                    customer.Devices.Add(device);
                    return Server.Write(new UserCredentialResponse { Success = true, StatusCode = 200, Message = "Fingerprint sign-in is enabled.", Credentials = device });
                });
            });

            app.MapPost("/rest/authentication/biometric/unenroll", async (HttpContext context) =>
            {
                var request = await Server.Read<UserCredentialCreation>(context.Request);
                return Server.WithCustomer(bank, context, customer =>
                {
                    int removed = customer.Devices.RemoveAll(d => d.Id == request?.Key);
                    return Server.Write(new UserCredentialResponse { Success = removed > 0, StatusCode = removed > 0 ? 200 : 404, Message = removed > 0 ? "Fingerprint sign-in is disabled." : "This device is not enrolled." });
                });
            });

            app.MapPost("/rest/authentication/biometric/search", (HttpContext context) => Server.WithCustomer(bank, context, customer =>
                Server.Write(new UserCredentialSearchResponse { Success = true, StatusCode = 200, Credentials = new UserCredentialCollection(customer.Devices) })));

            // Signs in with an enrolled device's token instead of the password.
            app.MapPost("/rest/authentication/biometric", async (HttpContext context) =>
            {
                var request = await Server.Read<BiometricLoginRequest>(context.Request);
                var customer = string.IsNullOrWhiteSpace(request?.Principal) ? null : bank.Find(request.Principal.Trim());
                string jwt = request?.Jwt;
                AuthenticationResponse response;
                lock (bank)
                {
                    if (customer == null || jwt == null || !customer.Devices.Any(d => d.PublicKey == jwt))
                        response = new AuthenticationResponse { Success = false, StatusCode = (int)AuthenticationResult.InvalidCredentials, Result = AuthenticationResult.InvalidCredentials, Message = "Fingerprint sign-in is not enabled for this device." };
                    else if (customer.Locked)
                        response = new AuthenticationResponse { Success = false, StatusCode = (int)AuthenticationResult.AccountLockedOut, Result = AuthenticationResult.AccountLockedOut, Message = "Your account is locked." };
                    else
                    {
                        context.Response.Cookies.Append(Server.SessionCookie, bank.Open(customer), new CookieOptions { HttpOnly = true, Path = "/" });
                        response = new AuthenticationResponse { Success = true, Result = AuthenticationResult.Authenticated, Message = "Welcome, " + customer.FirstName + ".", Messages = ChallengeEndpoints.Notices(customer) };
                    }
                }
                return Server.Write(response);
            });
        }
    }
}
