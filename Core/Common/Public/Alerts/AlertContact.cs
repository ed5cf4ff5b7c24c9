/*
 * Declares the read-only shape of an alert contact under the "alert_contact" data root, with
 * AlertContact as its default type, plus a DocumentFormat enum whose members carry no explicit
 * values.
 */
namespace Core.Common.Public.Alerts
{
   using Enterprise.Serialization;

   #region Interfaces

   [DataRoot("alert_contact", DefaultType = typeof(AlertContact))]
   public interface IAlertContact
   {
      #region Public Properties

      string Id                    { get; }
      AlertContactType Type        { get; }
      string Address               { get; }
      string Tag                   { get; }
      AlertSubscriptionCollection Subscriptions { get; }

      #endregion
   } // interface IAlertContact

   #endregion

   #region Structures

   public enum DocumentFormat
   {
      /// <summary>
      /// Default is listed first, so it has the value zero and is what an unassigned DocumentFormat
      /// holds.
      /// </summary>
      Default,
      Plain,
      Rich,
   } // enum DocumentFormat

   #endregion
} // namespace Core.Common.Public.Alerts
