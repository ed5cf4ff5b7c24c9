/*
 * Delegate for biometrics activation events, taking a sender object and
 * ActivateBioMetricsEventArgs.
 */
namespace RalreLia.Authentication.Offers
{
   public delegate void ActivateBioMetricsDelegate(object o, ActivateBioMetricsEventArgs e);
}
