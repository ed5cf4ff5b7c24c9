/*
 * Uses the Plugin.Fingerprint cross-platform API for three jobs: checking whether biometric login
 * can be used for a principal, running a biometric prompt to log in, and activating biometric
 * login. Both the login and activation methods first load a profile from the object returned by
 * GetDriver. If the profile's availability is not Success, they stop and return that availability
 * and its error message, before any prompt is shown. When the prompt succeeds, the result carries
 * the profile's signed JWT as the access token. Otherwise the token is null and the plugin's error
 * message is passed on.
 */
using System;
using System.Threading.Tasks;
using Plugin.Fingerprint;
using RalreLia.Authentication.Storage;

namespace RalreLia.BioMetrics
{
    public partial class BiometricsHelper
    {
        /// <summary>
        /// Maps the plugin's state to the caller's type. Available goes on to LoadAndValidateKeys
        /// for the principal, Unknown gives Inconclusive, and every other state gives Unavailable.
        /// Any exception is logged and also gives Unavailable.
        /// </summary>
        public async Task<BiometricsAvailability> GetBiometricAvailability(string principal)
        {
            try
            {
                var fingerprintAvailability = await CrossFingerprint.Current.GetAvailabilityAsync();
                switch (fingerprintAvailability)
                {
                    case Plugin.Fingerprint.Abstractions.FingerprintAvailability.Available:
                        return await LoadAndValidateKeys(principal);
                    case Plugin.Fingerprint.Abstractions.FingerprintAvailability.Unknown:
                        return BiometricsAvailability.Inconclusive;
                    default:
                        return BiometricsAvailability.Unavailable;
                }
            }
            catch (Exception ex)
            {
                ex.LogError();
                return BiometricsAvailability.Unavailable;
            }
        }

        /// <summary>
        /// No exception is caught here, unlike ActivateBiometricLogin, so failures from the driver
        /// or the prompt reach the caller.
        /// </summary>
        public async Task<BiometricsResult> PerformBiometricLogin(string principal, string header)
        {
            var driver = GetDriver();
            var profile = await driver.LoadProfile();
            if (profile.Availability != BiometricsAvailability.Success)
            {
                return new BiometricsResult
                {
                    Availability = profile.Availability,
                    ErrorMessage = profile.ErrorMessage
                };
            }

            // With header "Sign in" and principal "user1", the prompt title is "Sign in - user1".
            // The fallback and cancel buttons both read "Cancel".
            var result = await CrossFingerprint.Current.AuthenticateAsync(new Plugin.Fingerprint.Abstractions.AuthenticationRequestConfiguration($"{header} - {principal}", null)
            {
                FallbackTitle = "Cancel",
                CancelTitle = "Cancel"
            });

            // On success the error message is an empty string rather than null. The token is set
            // only when the prompt succeeded.
            return new BiometricsResult
            {
                Success = result.Succeeded,
                Availability = profile.Availability,
                ErrorMessage = result.Succeeded ? "" : result.ErrorMessage,
                AccessToken = result.Succeeded ? profile.SignedJwtToken : null
            };
        }

        public async Task<BiometricsResult> ActivateBiometricLogin(string principal)
        {
            try
            {
                var driver = GetDriver();

                var profile = await driver.LoadProfile();
                if (profile.Availability != BiometricsAvailability.Success)
                {
                    var failedResult = new BiometricsResult
                    {
                        Availability = profile.Availability,
                        ErrorMessage = profile.ErrorMessage
                    };
                    return failedResult;
                }
                // The title uses the name from BiometricHelper.GetUserName(), not the principal
                // parameter, and only the cancel button is labelled.
                var result = await CrossFingerprint.Current.AuthenticateAsync(new Plugin.Fingerprint.Abstractions.AuthenticationRequestConfiguration($"Login - {BiometricHelper.GetUserName()}", null) { CancelTitle = "Cancel" });

                return new BiometricsResult
                {
                    Success = result.Succeeded,
                    Availability = profile.Availability,
                    ErrorMessage = result.Succeeded ? "" : result.ErrorMessage,
                    AccessToken = result.Succeeded ? $"{profile.SignedJwtToken}" : null
                };
            }
            catch (Exception ex)
            {
                ex.LogError();

                // Only a fixed error message is set, so the plugin's or driver's error text is not
                // passed to the caller.
                return new BiometricsResult { ErrorMessage = "Cannot activate biometrics login" };
            }
        }
    }
}
