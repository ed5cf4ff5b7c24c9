/*
 * Enrollment signals numbered by declaration order, cseFeatureLocked zero through
 * cseNewUserProcessComplete eight; inserting a member shifts later values.
 */
namespace RalreLia.CreditScore
{
    public enum CreditScoreEnrollmentSignal
    {
        cseFeatureLocked,
        cseSFAProcess,
        cseNewUserProcess, 
        cseUserAcceptedTerms,
        cseUserRejectedTerms,
        cseNewUserProcessExit,
        cseInvalidSSN,
        cseNewUserProcessFailure,
        cseNewUserProcessComplete
    }
}
