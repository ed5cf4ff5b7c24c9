/*
 * Exposes an interest rate and yield, each nullable so either may be absent.
 */
namespace Core.Consumer.Accounts.Components
{
   public interface IInterestInformation
   {
      decimal? Rate { get; }
      decimal? Yield  { get; }
   }
}
