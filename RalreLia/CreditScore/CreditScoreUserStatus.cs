/*
 * Credit-score user states; csSSNNeeded is zero and therefore the default value.
 */
namespace RalreLia.CreditScore
{
    public enum CreditScoreUserStatus
    {
        csSSNNeeded,
        csEnrolled,
        csUnEnrolled,
        csOptOut,
        csInvalid,
        csEnrollmentFeatureLockout
    }
}
