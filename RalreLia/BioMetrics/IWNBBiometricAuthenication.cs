/*
 * Asynchronous biometric prompt built on Plugin.Fingerprint types; it takes SYMEREXBiometrics and
 * a request configuration, and the cancellation token may be omitted.
 */
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using Plugin.Fingerprint.Abstractions;

namespace RalreLia.BioMetrics
{
    public interface IWNBBiometricAuthenication
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        Task<FingerprintAuthenticationResult> SYMEREXAuthenticateAsync(SYMEREXBiometrics symerexBiometrics, AuthenticationRequestConfiguration authRequestConfig, CancellationToken cancellationToken = default);
    }
}
