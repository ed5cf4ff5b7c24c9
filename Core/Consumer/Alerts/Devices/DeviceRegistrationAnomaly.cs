/*
 * Lets an Anomaly object stand in for a device registration: every interface member is implemented
 * explicitly and hands its result to the inherited SafeReturn helper, typed to that member's own
 * type.
 */
namespace Core.Consumer.Alerts.Devices
{
	using Core.Anomalies;

	using Enterprise.Serialization;

	using System;
	using System.Runtime.CompilerServices;

	[DataRoot]
	public class DeviceRegistrationAnomaly : Anomaly, IDeviceRegistration
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public DeviceRegistrationAnomaly()
		{
		}

		/// <summary>
		/// Explicit implementations are reachable only through an IDeviceRegistration reference,
		/// not through the class type itself.
		/// </summary>
		string IDeviceRegistration.Id => this.SafeReturn<string>();

		string IDeviceRegistration.Platform => this.SafeReturn<string>();

		string IDeviceRegistration.DeviceName => this.SafeReturn<string>();

		DateTime? IDeviceRegistration.Registered => this.SafeReturn<DateTime?>();

		DateTime? IDeviceRegistration.LastSeen => this.SafeReturn<DateTime?>();

		string IDeviceRegistration.Tag => this.SafeReturn<string>();
	}
}
