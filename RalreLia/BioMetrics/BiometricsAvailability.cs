/*
 * Outcomes of a biometrics check. None is zero and is therefore the value of any unset field.
 */
namespace RalreLia.BioMetrics
{
    public enum BiometricsAvailability
    {
        None,
        Available,
        Registered,
        Declined,
        LockedOut,
        AuthFailed,
        UserCancelled,
		NoPermission,
		Timeout,
        NotAvailable
    }
}
