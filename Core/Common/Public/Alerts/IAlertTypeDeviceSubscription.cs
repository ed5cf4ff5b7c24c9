/*
 * Declares a read-only view from one alert type to a collection of devices, under the shared
 * "alert_subscription" data root with AlertTypeDeviceSubscription as its default type.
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

   using Core.Common.Public.Alerts;
   #pragma warning disable 169

   #region Data Model

   /// <summary>
   /// This root name is shared with three other subscription interfaces; DefaultType is what names
   /// AlertTypeDeviceSubscription for this one.
   /// </summary>
   [DataRoot("alert_subscription", DefaultType = typeof(AlertTypeDeviceSubscription))]
   public interface IAlertTypeDeviceSubscription
   {
      IAlertTypeDefinition Type { get; }
      /// <summary>
      /// Lists devices rather than a subscription collection, unlike IAlertDeviceSubscription,
      /// which pairs the same Type with DeviceSubscriptionCollection.
      /// </summary>
      IAlertDeviceCollection Devices { get; }
   } // interface IAlertTypeDeviceSubscription

   #endregion

   #region Implementation

   #endregion

   #pragma warning restore 169

   #endregion
} // namespace Core.Common.Public.Alerts
