/*
 * Holds a device record through IDeviceRegistration as six serializable properties: an id, a
 * platform, a display name, two optional timestamps and a tag. Each setter passes its value to
 * Demand on the backing field and then to With, and the constructor leaves every field at its
 * default.
 */
namespace Core.Consumer.Alerts.Devices
{
	using Core.Enforcement;

	using Enterprise.Serialization;

	using System;
	using System.Runtime.CompilerServices;

	[DataRoot]
	public class DeviceRegistration : IDeviceRegistration
	{
		private string id;
		private string platform;
		private string deviceName;
		/// <summary>
		/// Registered and LastSeen are nullable, so a missing timestamp stays null instead of
		/// becoming DateTime.MinValue; nothing here fixes their kind or order.
		/// </summary>
		private DateTime? registered;
		private DateTime? lastSeen;
		private string tag;

		[DataProperty("id", DataSetType.Always, DataSetType.Never)]
		public string Id
		{
			get => this.id;
			[MethodImpl(MethodImplOptions.NoInlining)]
			set => this.Demand(ref this.id).With(value);
		}

		[DataProperty("platform", DataSetType.Always, DataSetType.Never)]
		public string Platform
		{
			get => this.platform;
			[MethodImpl(MethodImplOptions.NoInlining)]
			set => this.Demand(ref this.platform).With(value);
		}

		/// <summary>
		/// The serialized key is name, not device_name, so it differs from the property name
		/// DeviceName.
		/// </summary>
		[DataProperty("name", DataSetType.Always, DataSetType.Never)]
		public string DeviceName
		{
			get => this.deviceName;
			[MethodImpl(MethodImplOptions.NoInlining)]
			set => this.Demand(ref this.deviceName).With(value);
		}

		[DataProperty("registered", DataSetType.Always, DataSetType.Never)]
		public DateTime? Registered
		{
			get => this.registered;
			[MethodImpl(MethodImplOptions.NoInlining)]
			set => this.Demand(ref this.registered).With(value);
		}

		[DataProperty("last_seen", DataSetType.Always, DataSetType.Never)]
		public DateTime? LastSeen
		{
			get => this.lastSeen;
			[MethodImpl(MethodImplOptions.NoInlining)]
			set => this.Demand(ref this.lastSeen).With(value);
		}

		/// <summary>
		/// Uses the device_tag key, the same one DeviceRegistrationRequest.Tag is tagged with.
		/// </summary>
		[DataProperty("device_tag", DataSetType.Always, DataSetType.Never)]
		public string Tag
		{
			get => this.tag;
			[MethodImpl(MethodImplOptions.NoInlining)]
			set => this.Demand(ref this.tag).With(value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public DeviceRegistration()
		{
		}
	}
}
