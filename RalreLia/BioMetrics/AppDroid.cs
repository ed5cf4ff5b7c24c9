/*
 * Builds from a Page, keeps a login username, and exposes async void methods that callers cannot
 * await.
 */
using Enterprise.Security.Authentication.Credentials;
using RalreLia.Services;
using Xamarin.Forms;

namespace RalreLia.BioMetrics
{
    public class UpgradeAndroidBiometricKey
    {
        private string loginUsername;

        public UpgradeAndroidBiometricKey(Page page)
        {

        }

        public async void UpgradeBioKey()
        {

        }

        /// <summary>
        /// Receives both the Api-wrapped message and the UserCredentialResponse it carries.
        /// </summary>
        internal async void EnrollResponse(Api<UserCredentialResponse> message, UserCredentialResponse response)
        {

        }
    }
}
