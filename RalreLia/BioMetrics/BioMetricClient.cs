/*
 * Wraps four WealthApi credential requests, one per method, and hands each to ApiCallAsync from
 * ApiClientBase together with the showLoading flag and three callbacks. The success callback
 * receives the message and result unchanged. The error callback receives only the message, with a
 * null response, so callers never see the exception. The finalize callback is passed straight
 * through. Three methods report a UserCredentialResponse and the search method reports a
 * UserCredentialSearchResponse.
 */
using System;
using System.Threading.Tasks;

using RalreLia.Services;
using Xamarin.Forms;

using Enterprise.Security.Authentication.Credentials;

namespace RalreLia.BioMetrics
{
    internal class BiometricClient : ApiClientBase
    {
        internal BiometricClient (Page caller)
        {
        }

        internal async Task RegisterBiometricAsync(UserCredentialCreation credentials,
                                                   bool showLoading,
                                                   ApiCallback<UserCredentialResponse> success,
                                                   ApiCallback<UserCredentialResponse>
                                                    error, ApiCallback<UserCredentialResponse>
                                                    finalize)
        {
            // The WealthApi method runs while the argument list is evaluated, so the request
            // starts before ApiCallAsync itself runs; ApiCallAsync receives whatever that call
            // returns.
            await ApiCallAsync(WealthApi.RegisterAuthenticationTokenAsync(credentials), showLoading, (m, r) =>
            {
                // The null-conditional invoke lets callers pass null for any callback they don't
                // need.
                success?.Invoke(m,r);
            },
            (m, ex) =>
            {
                // Only the message is forwarded; ex is dropped and the response slot is null, so
                // error handlers must not read their second argument.
                error?.Invoke(m, null);             
            },
            finalize);
        }

        internal async Task GetEnrolledDevicesAsync(bool showLoading,
                                            ApiCallback<UserCredentialResponse> success,
                                            ApiCallback<UserCredentialResponse> error,
                                            ApiCallback<UserCredentialResponse> finalize)
        {
            await ApiCallAsync(WealthApi.RetrieveAuthenticationTokenBySearchTermsAsync(), showLoading, (m, r) =>
            {
                success?.Invoke(m, r);
            },
            (m, ex) =>
            {
                error?.Invoke(m, null);
            },
            finalize);
        }

        internal async Task UnregisterDeviceAsync(string biometricId,
                                                   bool showLoading,
                                                   ApiCallback<UserCredentialResponse> success,
                                                   ApiCallback<UserCredentialResponse> error,
                                                   ApiCallback<UserCredentialResponse> finalize)
        {
            await ApiCallAsync(WealthApi.UnregisterAuthenticationTokenAsync(biometricId), showLoading, (m, r) =>
            {
                success?.Invoke(m, r);
            },
            (m, ex) =>
            {
                error?.Invoke(m, null);
            },
            finalize);
        }

        internal async Task SearchUserCredentialAsync(bool showLoading,
                                            ApiCallback<UserCredentialSearchResponse> success,
                                            ApiCallback<UserCredentialSearchResponse> error,
                                            ApiCallback<UserCredentialSearchResponse> finalize)
        {
            await ApiCallAsync(WealthApi.HypermediaSearchAsync(), showLoading, (m, r) =>
            {
                success?.Invoke(m, r);
            },
            (m, ex) =>
            {
                // Same pattern as above: the error callback gets null instead of a search
                // response.
                error?.Invoke(m, null);
            },
            finalize);
        }
    }
}
