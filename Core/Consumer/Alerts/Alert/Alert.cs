/*
 * Lists four alert format values; data contracts serialize each one under its member name.
 */
namespace Core.Consumer.Alerts.Alert
{
   using System.Runtime.Serialization;

   public enum AlertFormat
   {
      [EnumMember]
      Default,

      [EnumMember]
      Plain,

      [EnumMember]
      Rich,

      [EnumMember]
      Text,
   }
} // namespace Core.Consumer.Alerts.Alert
