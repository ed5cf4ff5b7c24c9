/*
 * Declares a read-only view from one alert type to a collection of contacts, under the shared
 * "alert_subscription" data root with AlertTypeSubscription as its default type.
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

   [DataRoot("alert_subscription", DefaultType = typeof(AlertTypeSubscription))]
   public interface IAlertTypeSubscription
   {
      IAlertTypeDefinition Type { get; }
      /// <summary>
      /// Mirrors IAlertTypeDeviceSubscription with contacts in place of devices; the Type member is
      /// the same IAlertTypeDefinition in both.
      /// </summary>
      IAlertContactCollection Contacts { get; }
   } // interface IAlertTypeSubscription

   #endregion

   #region Implementation

   #endregion

   #pragma warning restore 169

   #endregion
} // namespace Core.Common.Public.Alerts
