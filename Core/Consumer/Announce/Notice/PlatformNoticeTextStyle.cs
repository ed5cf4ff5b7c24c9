/*
 * Text styles for a platform notice, each with its own numeric code.
 */
namespace Core.Consumer.Announce.Notice
{
   public enum PlatformNoticeTextStyle
   {
      Normal = 0x00,
      Bold = 0x01,
      Italics = 0x02,
      Underlined = 0x03
   }
}
