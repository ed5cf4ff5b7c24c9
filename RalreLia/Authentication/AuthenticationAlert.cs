/*
 * Picks an alert for an authentication result from the static Alerts table and acts on it.
 * DisplayAlert shows the alert's title through the API message, then either logs out of the app
 * and returns to login, or logs out of the second factor only. The properties are set-only, so
 * configured values are read only inside this class.
 */
using System.Collections.Generic;

using Xamarin.Forms;

using Enterprise.Security.Authentication;
using Enterprise.Security;
using Essential.Client;

namespace RalreLia.Authentication
{
    internal class AuthenticationAlert
    {
        static internal Dictionary<AuthenticationResult, AuthenticationAlert> Alerts { get; private set; } = new Dictionary<AuthenticationResult, AuthenticationAlert>();

        string title;
        string body;
        string button;
        bool logout;
        bool secondFactorLogout;

        internal string Title { set => title = value; }
        internal string Body { set => body = value; }
        internal string Button { set => button = value; }
        internal bool Logout { set => logout = value; }
        internal bool SecondFactorLogout { set => secondFactorLogout = value; }

        internal void DisplayAlert(Services.Api<AuthenticationResponse> message, AuthenticationResponse response)
        {
            // The alert comes from Alerts by the response's result, not from this instance; a
            // result with no entry makes the dictionary indexer throw KeyNotFoundException.
            var alert = AuthenticationAlert.Alerts[response.Result];

            message.DisplayAlert(alert.title);
            // When both flags are set, the full logout wins and the second-factor logout is
            // skipped.
            if (alert.logout)
            {
                App.Instance.LogoutAndRedirectToLogin();
            }
            else if (alert.secondFactorLogout)
            {
                message.Logout();
            }
        }
    }
}
