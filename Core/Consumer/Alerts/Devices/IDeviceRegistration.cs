/*
 * Declares a read-only device registration: id, platform and name strings, optional registered and
 * last-seen times, and a tag.
 */
namespace Core.Consumer.Alerts.Devices
{
   using Enterprise.Serialization;

   using System;
   using System.Xml.Serialization;

   #region Interfaces

   [DataRoot("registration", DefaultType = typeof(DeviceRegistration))]
   public interface IDeviceRegistration
   {
      string Id { get; }
      string Platform { get; }
      string DeviceName { get; }
      DateTime? Registered { get; }
      DateTime? LastSeen { get; }
      string Tag { get; }
   } // interface IDeviceRegistration

   #endregion
} // namespace Core.Consumer.Alerts.Devices
