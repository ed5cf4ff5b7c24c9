/*
 * Places where a platform notice can appear; values start at 1, so 0 matches no member.
 */
namespace Core.Consumer.Announce
{
   public enum PlatformNoticeLocation
   {
      Login = 1,
      AccountOverview = 2
   }
}
