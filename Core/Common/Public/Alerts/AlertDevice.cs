/*
 * Declares the read-only shape of a registered alert device: identity, platform and name strings,
 * registration and last-seen times, and its device subscriptions.
 */
namespace Core.Common.Public.Alerts
{
   using Enterprise.Serialization;

   #region Interfaces

   [DataRoot("alert_device", DefaultType = typeof(AlertDevice))]
   public interface IAlertDevice
   {
      #region Public Interface

      string Id { get; }
      string Platform { get; }
      string DeviceName { get; }
      /// <summary>
      /// Registered and LastSeen are non-nullable here, unlike the pair on IDeviceRegistration, so
      /// they cannot express an absent time.
      /// </summary>
      System.DateTime Registered { get; }
      System.DateTime LastSeen { get; }
      DeviceSubscriptionCollection Subscriptions { get; }

      #endregion
   } // interface IAlertDevice

   #endregion
} // namespace Core.Common.Public.Alerts
