/*
 * Carries the details a client sends about a device as ten string properties: name, platform,
 * token, channel and its version, operating system and its version, tag, model and manufacturer.
 * Every value is kept as a plain string, so no format, length or presence is checked in this
 * class. Each setter hands its value to Demand on the backing field and then to With.
 */
namespace Core.Consumer.Alerts.Devices
{
	using Core.Enforcement;

	using Enterprise.Serialization;

	using System.Runtime.CompilerServices;

	/// <summary>
	/// This is the only DataRoot in these classes given an explicit name, device; the others are
	/// left bare.
	/// </summary>
	[DataRoot("device")]
	public class DeviceRegistrationRequest
	{
		private string name;
		private string platform;
		private string token;
		private string channel;
		/// <summary>
		/// Versions are free-form strings, so a value such as 10.2 and 10.10 is not compared or
		/// ordered here.
		/// </summary>
		private string channelVersion;
		private string operatingSystem;
		private string operatingSystemVersion;
		private string tag;
		private string model;
		private string manufacturer;

		[DataProperty("name", DataSetType.Always, DataSetType.Never)]
		public string Name
		{
			get => this.name;
			[MethodImpl(MethodImplOptions.NoInlining)]
			set => this.Demand(ref this.name).With(value);
		}

		[DataProperty("platform", DataSetType.Always, DataSetType.Never)]
		public string Platform
		{
			get => this.platform;
			[MethodImpl(MethodImplOptions.NoInlining)]
			set => this.Demand(ref this.platform).With(value);
		}

		[DataProperty("token", DataSetType.Always, DataSetType.Never)]
		public string Token
		{
			get => this.token;
			[MethodImpl(MethodImplOptions.NoInlining)]
			set => this.Demand(ref this.token).With(value);
		}

		[DataProperty("channel", DataSetType.Always, DataSetType.Never)]
		public string Channel
		{
			get => this.channel;
			[MethodImpl(MethodImplOptions.NoInlining)]
			set => this.Demand(ref this.channel).With(value);
		}

		[DataProperty("channel_version", DataSetType.Always, DataSetType.Never)]
		public string ChannelVersion
		{
			get => this.channelVersion;
			[MethodImpl(MethodImplOptions.NoInlining)]
			set => this.Demand(ref this.channelVersion).With(value);
		}

		/// <summary>
		/// The keys are shortened to os and os_version while the properties spell out
		/// OperatingSystem.
		/// </summary>
		[DataProperty("os", DataSetType.Always, DataSetType.Never)]
		public string OperatingSystem
		{
			get => this.operatingSystem;
			[MethodImpl(MethodImplOptions.NoInlining)]
			set => this.Demand(ref this.operatingSystem).With(value);
		}

		[DataProperty("os_version", DataSetType.Always, DataSetType.Never)]
		public string OperatingSystemVersion
		{
			get => this.operatingSystemVersion;
			[MethodImpl(MethodImplOptions.NoInlining)]
			set => this.Demand(ref this.operatingSystemVersion).With(value);
		}

		/// <summary>
		/// Tagged device_tag, matching the key of DeviceRegistration.Tag rather than the property
		/// name.
		/// </summary>
		[DataProperty("device_tag", DataSetType.Always, DataSetType.Never)]
		public string Tag
		{
			get => this.tag;
			[MethodImpl(MethodImplOptions.NoInlining)]
			set => this.Demand(ref this.tag).With(value);
		}

		[DataProperty("model", DataSetType.Always, DataSetType.Never)]
		public string Model
		{
			get => this.model;
			[MethodImpl(MethodImplOptions.NoInlining)]
			set => this.Demand(ref this.model).With(value);
		}

		[DataProperty("manufacturer", DataSetType.Always, DataSetType.Never)]
		public string Manufacturer
		{
			get => this.manufacturer;
			[MethodImpl(MethodImplOptions.NoInlining)]
			set => this.Demand(ref this.manufacturer).With(value);
		}

		/// <summary>
		/// As on each setter, NoInlining keeps this constructor a separate call instead of letting
		/// the JIT fold it into its caller; the body sets nothing, so every field starts null.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public DeviceRegistrationRequest()
		{
		}
	}
}
