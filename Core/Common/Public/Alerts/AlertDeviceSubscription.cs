/*
 * Declares a read-only device subscription that ties an alert type definition to a
 * DeviceSubscriptionCollection, under the shared "alert_subscription" data root with
 * AlertDeviceSubscription as its default type.
 */
namespace Core.Common.Public.Alerts
{
   #region Auto Generated

   using System;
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

   [DataRoot("alert_subscription", DefaultType = typeof(AlertDeviceSubscription))]
   public interface IAlertDeviceSubscription
   {
      IAlertTypeDefinition Type { get; }
      /// <summary>
      /// Same collection type that IAlertDevice exposes as Subscriptions, so both can be handled by
      /// code written against DeviceSubscriptionCollection.
      /// </summary>
      DeviceSubscriptionCollection Subscriptions { get; }
   } // interface IAlertDeviceSubscription

   #endregion

   #region Implementation

   #endregion

   #pragma warning restore 169

   #endregion
} // namespace Core.Common.Public.Alerts
