/*
 * Manages biometric profiles keyed by a principal string. Callers can check or delete one profile,
 * clear all profiles, and enroll or fetch a profile asynchronously. IsAvailable reports device
 * state as a BiometricsAvailability value, and UseSYMEREXMethod returns a yes/no flag.
 */
using System.Runtime.CompilerServices;
using System.Threading.Tasks;

namespace RalreLia.BioMetrics
{
    public interface IBiometricAuthentication
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        bool IsRegistered(string principal);
        [MethodImpl(MethodImplOptions.NoInlining)]
        bool DeleteProfile(string principal);
        [MethodImpl(MethodImplOptions.NoInlining)]
        void DeleteAllProfiles();
        [MethodImpl(MethodImplOptions.NoInlining)]
        Task<BiometricsProfile> Enroll(string principal);
        [MethodImpl(MethodImplOptions.NoInlining)]
        Task<BiometricsProfile> Get(string principal);

        [MethodImpl(MethodImplOptions.NoInlining)]
        BiometricsAvailability IsAvailable();

        [MethodImpl(MethodImplOptions.NoInlining)]
        bool UseSYMEREXMethod();

    }
}
