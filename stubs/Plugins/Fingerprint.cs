// Stand-in for Plugin.Fingerprint written for this project: no sensor unless the host or a test sets one (CrossFingerprint.Sensor).
using System;
using System.Threading;
using System.Threading.Tasks;

namespace Plugin.Fingerprint.Abstractions
{
    public enum FingerprintAvailability { Available, NoImplementation, NoApi, NoPermission, NoSensor, NoFingerprint, Unknown, Denied }
    public enum FingerprintAuthenticationResult { Succeeded, FallbackRequested, Failed, Canceled, TooManyAttempts, UnknownError, NotAvailable }
    public enum AuthenticationType { None, Fingerprint, Face }

    public class AuthenticationRequestConfiguration
    {
        public AuthenticationRequestConfiguration(string title, string reason) { Title = title; Reason = reason; }
        public string Title { get; }
        public string Reason { get; }
        public string CancelTitle { get; set; }
        public string FallbackTitle { get; set; }
        public bool AllowAlternativeAuthentication { get; set; }
    }

    public class FingerprintResult
    {
        public bool Authenticated => Status == FingerprintAuthenticationResult.Succeeded;
        public bool Succeeded => Authenticated;
        public FingerprintAuthenticationResult Status { get; set; }
        public string ErrorMessage { get; set; }
    }

    public interface IFingerprint
    {
        Task<FingerprintAvailability> GetAvailabilityAsync(bool allowAlternativeAuthentication = false);
        Task<bool> IsAvailableAsync(bool allowAlternativeAuthentication = false);
        Task<AuthenticationType> GetAuthenticationTypeAsync();
        Task<FingerprintResult> AuthenticateAsync(AuthenticationRequestConfiguration authRequestConfig, CancellationToken cancellationToken = default(CancellationToken));
    }
}

namespace Plugin.Fingerprint
{
    using Plugin.Fingerprint.Abstractions;

    public static class CrossFingerprint
    {
        /// <summary>The device's sensor: null (none, the default), or what each authentication answers. Set by the host or a test.</summary>
        public static FingerprintAuthenticationResult? Sensor { get; set; }
        public static IFingerprint Current { get; set; } = new StandInFingerprint();

        sealed class StandInFingerprint : IFingerprint
        {
            public Task<FingerprintAvailability> GetAvailabilityAsync(bool allowAlternativeAuthentication = false) => Task.FromResult(Sensor == null ? FingerprintAvailability.NoSensor : FingerprintAvailability.Available);
            public Task<bool> IsAvailableAsync(bool allowAlternativeAuthentication = false) => Task.FromResult(Sensor != null);
            public Task<AuthenticationType> GetAuthenticationTypeAsync() => Task.FromResult(Sensor == null ? AuthenticationType.None : AuthenticationType.Fingerprint);
            public Task<FingerprintResult> AuthenticateAsync(AuthenticationRequestConfiguration config, CancellationToken cancellationToken = default(CancellationToken))
            {
                var s = Sensor ?? FingerprintAuthenticationResult.NotAvailable;
                return Task.FromResult(new FingerprintResult { Status = s, ErrorMessage = s == FingerprintAuthenticationResult.Succeeded ? null : s.ToString() });
            }
        }
    }
}
