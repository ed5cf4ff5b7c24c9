/*
 * Declares platform-targeted notices carrying a culture, a severity and description text, plus a
 * page type holding a notice collection and an optional End flag.
 */
namespace Core.Consumer.Announce.Notice
{
   using Enterprise.Serialization;

   using System.Xml.Serialization;

   #region Structures

   /// <summary>
   /// Same members in the same order as DevicePlatform, but a separate type, so a value must be
   /// cast to move between them.
   /// </summary>
   public enum NoticePlatform
   {
      Web,
      Android,
      iOS,
   } // enum NoticePlatform

   /// <summary>
   /// Members have no explicit values, so they count up from zero in the order listed: Information
   /// 0, Warning 1, Critical 2.
   /// </summary>
   public enum NoticeSeverity
   {
      Information,
      Warning,
      Critical,
   } // enum NoticeSeverity

   #endregion

   #region Interfaces

   [DataRoot("notice", DefaultType = typeof(PlatformNotice))]
   public interface IPlatformNotice
   {
      string Id { get; }
      NoticePlatform Platform { get; }
      /// <summary>
      /// Uses the ICulture type from Core.Public.Globalization rather than a culture string.
      /// </summary>
      Core.Public.Globalization.ICulture Culture { get; }
      NoticeSeverity Severity { get; }
      string Description { get; }
   } // interface IPlatformNotice

   [DataRoot("notices", DefaultType = typeof(PlatformNoticePage))]
   public interface IPlatformNoticePage
   {
      bool? End { get; }
      IPlatformNoticeCollection Notices { get; }
   } // interface IPlatformNoticePage

   #endregion
} // namespace Core.Consumer.Announce.Notice
