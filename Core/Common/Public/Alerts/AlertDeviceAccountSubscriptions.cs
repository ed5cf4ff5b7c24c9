/*
 * Declares an account string paired with a device subscription collection under the
 * "alert_account_subscriptions" data root. Unlike the neighbouring alert interfaces, both members
 * have setters, so a consumer can assign the account and replace the whole collection.
 */
namespace Core.Common.Public.Alerts
{
   #region Auto Generated

   using System.Net.Http;
   using System.Runtime.CompilerServices;
   using Enterprise.Public.Web;
   using Enterprise.Portable.Collections;
   using Enterprise.Portable.PCL;
   using Enterprise.Threading;
   using Enterprise.Serialization;
   using Enterprise.Composition;

   #pragma warning disable 169

   #region Data Model

   [DataRoot("alert_account_subscriptions", DefaultType = typeof(AlertDeviceAccountSubscriptions))]
   public interface IAlertDeviceAccountSubscriptions
   {
      string Account { get; set; }
      /// <summary>
      /// Typed as IAlertDeviceSubscriptionCollection, whereas IAlertDevice and
      /// IAlertDeviceSubscription expose the DeviceSubscriptionCollection type instead.
      /// </summary>
      IAlertDeviceSubscriptionCollection Subscriptions { get; set; }
   } // interface IAlertDeviceAccountSubscriptions

   #endregion

   #region Implementation

   #endregion

   #pragma warning restore 169

   #endregion
} // namespace Core.Common.Public.Alerts
