/*
 * Runs the sign-in conversation with a remote API: each entry method builds one request object
 * (password credentials, a biometric JWT, a challenge reply, a user agreement, a recovery or
 * password-change request) and hands it to the inherited SendAsync with an endpoint, per-stage
 * callbacks and SecurityProvider.GivenAuthenticationToken. Credentials are shared state held in
 * SecurityProvider. SetupRequest stores them before a password sign-in is sent, and
 * ProcessResponse stores them again once a response reports Authenticated. Most sign-in and
 * advance calls route their results through ProcessResponse, which then posts the next
 * authentication step to the UI thread. Password recovery and temporary-password sign-in pass no
 * process callback, so they never reach ProcessResponse.
 */
using System;
using System.Threading.Tasks;
using RalreLia.Views;
using RalreLia.Services;
using Enterprise.Communications.Dynamic;
using Enterprise.Common.Dynamic;
using Xamarin.Forms;
using System.Runtime.CompilerServices;
using Enterprise.Security.Authentication;
using Enterprise.Security.Authentication.Challenges;
using Enterprise.Common;
using System.Net;
using Enterprise.Common.Dynamic.Utilities;

namespace RalreLia.Authentication
{
    internal partial class AuthenticationClient : ApiClientBase
    {
        /// <summary>
        /// Every method here carries MethodImplOptions.NoInlining, which stops the JIT from
        /// inlining it, so each call keeps its own stack frame.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal AuthenticationClient(Page caller = null) : base()
        {
        }

        /// <summary>
        /// Called only from authenticate, before its request is sent. The biometric,
        /// temporary-password and advance paths leave SecurityProvider's credentials as they were
        /// until ProcessResponse runs.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetupRequest(AuthenticationRequest credentials)
        {
            // Stores the principal and password together with a fixed tenant identifier.
            SecurityProvider.UpdateCredentials(
                username: credentials.Principal,
                password: credentials.Password,
                tenantId: "SYTADOR");
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetupMessage(Api<AuthenticationResponse> message)
        {
        }


        /// <summary>
        /// Shared process callback for password, biometric and challenge-advance sign-ins; it reads
        /// the request that was sent from message.RequestSent.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ProcessResponse(Api<AuthenticationResponse> message, AuthenticationResponse response)
        {
            // Only an Authenticated result does anything here. Any other result leaves credentials
            // and navigation untouched for this call.
            if (response.UserResult == AuthenticationResult.Authenticated)
            {
                // This second update passes no tenantId, and it takes the principal and password
                // from the request that was sent rather than from the response.
                SecurityProvider.UpdateCredentials(
                    username: message.RequestSent.Principal,
                    password: message.RequestSent.Password);
                // BeginInvokeOnMainThread queues the lambda on the UI thread and returns at once.
                // ProcessResponse therefore finishes before the next step starts, and that step
                // runs where UI-bound work is permitted.
                Xamarin.Forms.Device.BeginInvokeOnMainThread(() =>
                {
                    // Continues the flow as accepted and without a user-agreement step. The
                    // request is passed by ref, so the callee can replace message.RequestSent
                    // inside the captured message.
                    RequestProvider.advanceAuthentication(
                        bAccept: true,
                        bUserAgreement: false,
                        authenticationRequest: ref message.RequestSent);
                });
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ShowMessages(Api<AuthenticationResponse> message, AuthenticationResponse response)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ShowAuthenticatedSession(Page caller)
        {

        }

        /// <summary>
        /// Password sign-in. The two fingerprint flags go both into the AuthenticationRequest
        /// constructor and into its string Properties.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal async Task authenticate(string principal, string password, bool _IsAvailable, bool _IsRegistered)
        {
            AuthenticationRequest credentials = new AuthenticationRequest(principal, password, _IsAvailable, _IsRegistered);
            // bool.ToString yields "True" or "False". For example, _IsAvailable = true and
            // _IsRegistered = false store "True" and "False" under the two registration keys.
            credentials.Properties["Registration.Status.Fingerprint.Available"] = _IsAvailable.ToString();
            credentials.Properties["Registration.Status.Fingerprint.Registered"] = _IsRegistered.ToString();
            // Runs before SendAsync, so SecurityProvider already holds these credentials and the
            // tenant when the request goes out.
            SetupRequest(credentials);

            // The failure callback shows a fixed text with the HTTP status, and the error callback
            // shows the exception with a separate fixed text.
            Api<AuthenticationResponse> message = await SendAsync<AuthenticationResponse>(
                    request: credentials,
                    controller: endPoint.SIGNIN,
                    setup: (Api<AuthenticationResponse> request) => SetupMessage(message: request),
                    process: (Api<AuthenticationResponse> requet, AuthenticationResponse response) => ProcessResponse(message: requet, response: response),
                    display: (Api<AuthenticationResponse> request, AuthenticationResponse response) => ShowMessages(message: request, response: response),
                    failure: (HttpStatusCode? status) => ShowMessage(status: (HttpStatusCode)status, message: "Login was not authenticated."),
                    error: (Exception exception) => ShowError(exception: exception, message: "Login Failed."),
                    given: SecurityProvider.GivenAuthenticationToken);
        }

        /// <summary>
        /// Biometric sign-in that sends the principal and a JWT string to the BIOMETRICLOGIN
        /// endpoint. It skips SetupRequest but shares every callback with password sign-in, so a
        /// successful response still goes through ProcessResponse.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal async Task initiateBiometricLogin(string principal, string jwtString)
        {
            
            // Builds the request from the principal and JWT string alone, with no password or
            // extra properties.
            BiometricLoginRequest biometric = new BiometricLoginRequest(principal, jwtString);            
            Api<AuthenticationResponse> message = await SendAsync<AuthenticationResponse>(
                request: biometric,
                controller: endPoint.BIOMETRICLOGIN,
                setup: (Api<AuthenticationResponse> request) => SetupMessage(message: request),
                process: (Api<AuthenticationResponse> request, AuthenticationResponse response) =>   ProcessResponse(request,response),
                display: (Api<AuthenticationResponse> request, AuthenticationResponse response) =>  ShowMessages(message: request, response: response),
                failure: (HttpStatusCode? status) => ShowMessage(status: (HttpStatusCode)status, message: "Login was not authenticated."),
                error: (Exception exception) => ShowError(exception: exception, message: "Login Failed."),
                given: SecurityProvider.GivenAuthenticationToken
                );
        }


        /// <summary>
        /// Sends the given UserAgreementDecision unchanged to SIGNINADVANCE, with the same
        /// callbacks as password sign-in.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal async Task advanceAuthentication(Challenge issued, UserAgreementDecision answer)
        {
            Api<AuthenticationResponse> message = await SendAsync<AuthenticationResponse>(
                request: answer,
                controller: endPoint.SIGNINADVANCE,
                setup: (Api<AuthenticationResponse> request) => SetupMessage(message: request),
                process: (Api<AuthenticationResponse> requet, AuthenticationResponse response) => ProcessResponse(message: requet, response: response),
                display: (Api<AuthenticationResponse> request, AuthenticationResponse response) => ShowMessages(message: request, response: response),
                failure: (HttpStatusCode? status) => ShowMessage(status: (HttpStatusCode)status, message: "Login was not authenticated."),
                error: (Exception exception) => ShowError(exception: exception, message: "Login Failed."),
                given: SecurityProvider.GivenAuthenticationToken);
        }

        /// <summary>
        /// Answers a credentials challenge with a text value.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal async Task advanceAuthentication(CredentialsChallenge issued, string answer)
        {
            // Setting Visit to issued.Identifier links this reply to the challenge being answered.
            Enterprise.Security.Authentication.Challenges.Response reply = new Enterprise.Security.Authentication.Challenges.Response()
            {
                Value = answer,
                Visit = issued.Identifier
            };
            // Unlike the other advance overloads, a failure here shows "Invalid credentials were
            // entered."
            Api<AuthenticationResponse> message = await SendAsync<AuthenticationResponse>(
                request: reply,
                controller: endPoint.SIGNINADVANCE,
                setup: (Api<AuthenticationResponse> request) => SetupMessage(message: request),
                process: (Api<AuthenticationResponse> request, AuthenticationResponse response) => ProcessResponse(request,response),
                display: (Api<AuthenticationResponse> request, AuthenticationResponse response) => ShowMessages(message: request, response: response),
                failure: (HttpStatusCode? status) =>  ShowMessage(status: (HttpStatusCode)status, message: "Invalid credentials were entered."),
                error: (Exception exception) =>  ShowError(exception: exception, message: "Login Failed."),
                given: SecurityProvider.GivenAuthenticationToken);
        }

        /// <summary>
        /// Answers a credentials challenge with a JWT and a certificate string instead of a text
        /// answer.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal async Task advanceAuthentication(CredentialsChallenge issued, string jwtString, string certString)
        {
            // Both strings go into Properties under the keys "jwt" and "certString". Value stays
            // unset, and Visit again carries the challenge identifier.
            Enterprise.Security.Authentication.Challenges.Response reply = new Enterprise.Security.Authentication.Challenges.Response()
            {
                Properties =
                {
                    { "jwt", jwtString },
                    { "certString", certString }
                },
                Visit = issued.Identifier
            };

            Api<AuthenticationResponse> message = await SendAsync<AuthenticationResponse>(
                request: reply,
                controller: endPoint.SIGNINADVANCE,
                setup: (Api<AuthenticationResponse> request) => SetupMessage(message: request),
                process: (Api<AuthenticationResponse> request, AuthenticationResponse response) => ProcessResponse(request, response),
                display: (Api<AuthenticationResponse> request, AuthenticationResponse response) => ShowMessages(message: request, response: response),
                failure: (HttpStatusCode? status) => ShowMessage(status: (HttpStatusCode)status, message: "Login was not authenticated."),
                error: (Exception exception) => ShowError(exception: exception, message: "Login Failed."),
                given: SecurityProvider.GivenAuthenticationToken);
        }

        /// <summary>
        /// Accepts or declines a user-agreement challenge by sending a UserAgreement built from the
        /// challenge identifier and the decision.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal async Task advanceAuthentication(CredentialsChallenge issued, bool bAccept)
        {
            UserAgreement userAgreement = new UserAgreement(issued.Identifier, bAccept);
            // A failure status shows the agreement prompt text, so the user is told to acknowledge
            // the agreement rather than that the login failed.
            Api<AuthenticationResponse> message = await SendAsync<AuthenticationResponse>(
                request: userAgreement,
                controller: endPoint.SIGNINADVANCE,
                setup: (Api<AuthenticationResponse> request) => SetupMessage(message: request),
                process: (Api<AuthenticationResponse> request, AuthenticationResponse response) => ProcessResponse(request,response),
                display: (Api<AuthenticationResponse> request, AuthenticationResponse response) => ShowMessages(message: request, response: response),
                failure: (HttpStatusCode? status) => ShowMessage(status: (HttpStatusCode)status, message: "Please acknowledge the user agreement."),
                error: (Exception exception) => ShowError(exception: exception, message: "Login Failed."),
                given: SecurityProvider.GivenAuthenticationToken);
        }

        /// <summary>
        /// Builds and sends the same UserAgreement as the two-argument overload, using only
        /// issued.Identifier and bAccept.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal async Task advanceAuthentication(CredentialsChallenge issued,  bool bInitiWitrhBio, bool bAccept)
        {
            UserAgreement userAgreement = new UserAgreement(issued.Identifier, bAccept);
            Api<AuthenticationResponse> message = await SendAsync<AuthenticationResponse>(
                request: userAgreement,
                controller: endPoint.SIGNINADVANCE,
                setup: (Api<AuthenticationResponse> request) => SetupMessage(message: request),
                process: (Api<AuthenticationResponse> request, AuthenticationResponse response) => ProcessResponse(request, response),
                display: (Api<AuthenticationResponse> request, AuthenticationResponse response) => ShowMessages(message: request, response: response),
                failure: (HttpStatusCode? status) => ShowMessage(status: (HttpStatusCode)status, message: "Please acknowledge the user agreement."),
                error: (Exception exception) => ShowError(exception: exception, message: "Login Failed."),
                given: SecurityProvider.GivenAuthenticationToken);
        }

        /// <summary>
        /// User-agreement reply that can also carry a primary contact email and its label.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal async Task advanceAuthentication(CredentialsChallenge issued, bool bAccept, string _emailAddress, string _emailNickname)
        {
            UserAgreement userAgreement = new UserAgreement(issued.Identifier, bAccept);
            // Each property is added only when its string is non-null and non-empty. For example,
            // an address with an empty nickname adds only the Identifier key, and two empty values
            // send a bare agreement.
            if (!string.IsNullOrEmpty(_emailAddress))
                userAgreement.Properties["Registration.Contact.Primary.Identifier"] = _emailAddress;
            if (!string.IsNullOrEmpty(_emailNickname))
                userAgreement.Properties["Registration.Contact.Primary.Label"] = _emailNickname;
            Api<AuthenticationResponse> message = await SendAsync<AuthenticationResponse>(
                request: userAgreement,
                controller: endPoint.SIGNINADVANCE,
                setup: (Api<AuthenticationResponse> request) => SetupMessage(message: request),
                process: (Api<AuthenticationResponse> request, AuthenticationResponse response) => ProcessResponse(request,response),
                display: (Api<AuthenticationResponse> request, AuthenticationResponse response) => ShowMessages(message: request, response: response),
                failure: (HttpStatusCode? status) => ShowMessage(status: (HttpStatusCode)status, message: "Please acknowledge the user agreement."),
                error: (Exception exception) => ShowError(exception: exception, message: "Login Failed."),
                given: SecurityProvider.GivenAuthenticationToken);
        }

        /// <summary>
        /// Asks for password recovery for a principal.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal async Task requestPasswordRecovery(string principal)
        {
            // Only Principal is set on the request.
            PasswordRecoveryRequest credentials = new PasswordRecoveryRequest();
            credentials.Principal = principal;

            // Setup, process and display are all null, so only the failure and error callbacks are
            // supplied for this request.
            Api<AuthenticationResponse> message = await base.SendAsync<AuthenticationResponse>(
                      request: credentials,
                      controller: endPoint.PASSWORD,
                      setup: null,
                      process: null,
                      display: null,
                      failure: (HttpStatusCode? status) => ShowMessage(status: (HttpStatusCode)status, message: "Sorry User Name can not be columnful otherwise it would have worked."),
                      error: (Exception exception) => ShowError(exception: exception, message: "Sorry password reset failed."),
                      given: SecurityProvider.GivenAuthenticationToken);
        }

        /// <summary>
        /// Sign-in with a temporary password.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal async Task authenticateWithTempPassword(string principal, string temp_password)
        {
            // Uses the two-argument AuthenticationRequest constructor, so no fingerprint
            // properties are added, and SetupRequest is not called.
            AuthenticationRequest login = new AuthenticationRequest(principal, temp_password);

            // The type argument is left for the compiler to infer from the display callback.
            // Process is null, so ProcessResponse never runs for this request and
            // SecurityProvider's credentials are not updated by it.
            Api<AuthenticationResponse> message = await SendAsync(
                                request: login,
                                controller: endPoint.SIGNIN,
                                setup: null,
                                process: null,
                                display: (Api<AuthenticationResponse> paramRequest, AuthenticationResponse response) => ShowMessages(message: paramRequest, response: response),
                                failure: (HttpStatusCode? status) => ShowMessage(status: (HttpStatusCode)status, message: "Invalid credentials were entered."),
                                error: (Exception exception) => ShowError(exception: exception, message: "Login failed."),
                                given: SecurityProvider.GivenAuthenticationToken
                                );
        }

        /// <summary>
        /// Changes the password to new_password. The response type is MessageResponse rather than
        /// AuthenticationResponse.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal async Task changePassword(string new_password)
        {
            // Only Password is set on the request, and nothing identifies the user in this object.
            ChangePasswordRequest credentials = new ChangePasswordRequest();
            credentials.Password = new_password;
            // Processing goes to ProcessResponse_NewPassword instead of ProcessResponse. The
            // failure callback ignores the status and shows the same fixed text as the error
            // callback.
            Api<MessageResponse> message = await base.SendAsync(
                      request: credentials,
                      controller: endPoint.PASSWORDCHANGE,
                      setup: null,
                      process: (Api<MessageResponse> paramRequest, MessageResponse response) => ProcessResponse_NewPassword(paramRequest, response),
                      display: (Api<MessageResponse> paramRequest, MessageResponse response) => ShowMessages(paramRequest, response),
                      failure: (HttpStatusCode? status) => ShowError(message: "Change user password Failed."),
                      error: (Exception exception) => ShowError(exception: exception, message: "Change user password Failed."),
                      given: SecurityProvider.GivenAuthenticationToken);
        }
    }
}
