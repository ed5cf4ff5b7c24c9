// The members and small contracts the app's sign-in code calls, as thin members over the existing contract fields.
using System;
using System.Collections.Generic;
using System.Net;
using System.Text.RegularExpressions;
using Enterprise.Serialization;
using Enterprise.ServiceModel;

namespace Enterprise.Security.Authentication
{
    public partial class AuthenticationRequest
    {
        public AuthenticationRequest() { }

        public AuthenticationRequest(string principal, string password)
        {
            User = new UserCredentials { PrincipalName = principal, Password = password };
        }

        public AuthenticationRequest(string principal, string password, bool fingerprintAvailable, bool fingerprintRegistered) : this(principal, password) { }

        public string Principal { get => User?.PrincipalName; set => (User ??= new UserCredentials()).PrincipalName = value; }
        public string Password { get => User?.Password; set => (User ??= new UserCredentials()).Password = value; }
        public ParametersDictionary Properties => (User ??= new UserCredentials()).Parameters;
    }

    public partial class AuthenticationResponse
    {
        // The login page's outcome codes.
        public enum Status { Locked = AuthenticationResult.AccountLockedOut, InvalidUserNamePassword = AuthenticationResult.InvalidCredentials, InvalidAccountAndPassword = AuthenticationResult.AccountDisabled, InvalidCoreCustomerId = AuthenticationResult.AccountExpired, TempPasswordExpired = AuthenticationResult.PasswordExpired }

        public enum AccountInquiry { ChallengeRequired = AuthenticationResult.Challenge }

        public AuthenticationResult UserResult => Result?.Value ?? AuthenticationResult.UnknownException;

        public string ResultCode => Result == null ? null : UserResult switch
        {
            AuthenticationResult.Authenticated => "Success",
            AuthenticationResult.Challenge => AccountInquiry.ChallengeRequired.GetValue(),
            AuthenticationResult.AccountLockedOut => "AccountLocked",
            _ => UserResult.ToString()
        };

        public string StatusText => Regex.Replace(((IAck)this).HttpStatusCode.ToString(), "(?<=[a-z])(?=[A-Z])", " ");

        public bool IsValidCredentials { get; set; }
    }

    public static class AuthenticationCodes
    {
        public static string GetValue(this AuthenticationResponse.AccountInquiry value) => value.ToString();
    }

    [DataRoot("biometric")]
    public class BiometricLoginRequest : AuthenticationRequest
    {
        public BiometricLoginRequest() { }
        public BiometricLoginRequest(string principal, string jwt) : base(principal, null) { Properties["jwt"] = jwt; Jwt = jwt; }

        // The device's token: the request's parameters dictionary does not go on the wire.
        [DataProperty("jwt")] public string Jwt { get; set; }
    }

    [DataRoot("agreement")]
    public class UserAgreement
    {
        public UserAgreement() { }
        public UserAgreement(int challenge, bool accept) { Challenge = challenge; Decision = accept ? UserAgreementDecision.Accept : UserAgreementDecision.Decline; }

        [DataAttribute("challenge")] public int Challenge { get; set; }
        [DataProperty("decision")] public Enum<UserAgreementDecision> Decision { get; set; }
        [DataProperty("properties")] public Dictionary<string, string> Properties { get; set; } = new Dictionary<string, string>();
        // Read by the client's sign-in answer handler; not sent.
        public string Principal { get; set; }
        public string Password { get; set; }
    }

    [DataRoot("response")]
    public class MessageResponse : Ack { }
}

namespace Enterprise.Security.Authentication.Challenges
{
    public partial class CredentialsChallenge
    {
        public int Identifier => Id;
    }

    [DataRoot("answer")]
    public class Response
    {
        [DataAttribute("visit")] public int Visit { get; set; }
        [DataAttribute("value")] public string Value { get; set; }
        [DataProperty("properties")] public Dictionary<string, string> Properties { get; set; } = new Dictionary<string, string>();
        // Read by the client's sign-in answer handler; not sent.
        public string Principal { get; set; }
        public string Password { get; set; }
    }
}
