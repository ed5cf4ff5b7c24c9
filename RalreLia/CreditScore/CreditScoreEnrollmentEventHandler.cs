/*
 * Delegate for credit-score enrollment events, taking a sender and CreditScoreEnrollmentEventArgs.
 */
namespace RalreLia.CreditScore
{
   public delegate void CreditScoreEnrollmentDelegate(object o, CreditScoreEnrollmentEventArgs e);
}
