namespace Core.Consumer.Alerts.Devices
{
	using Core.Enforcement;

	using Enterprise.Serialization;

	using System.Runtime.CompilerServices;

	[DataRoot("device")]
	public class DeviceRegistrationRequest
	{
		private string name;
		private string platform;
		private string token;
		private string channel;
		private string channelVersion;
		private string operatingSystem;
		private string operatingSystemVersion;
		private string tag;
		private string model;
		private string manufacturer;

		[DataProperty("name", DataSetType.Always, DataSetType.Never)]
		public string Name
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			set => this.Demand(ref this.name).With(value);
		}

		[DataProperty("platform", DataSetType.Always, DataSetType.Never)]
		public string Platform
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			set => this.Demand(ref this.platform).With(value);
		}

		[DataProperty("token", DataSetType.Always, DataSetType.Never)]
		public string Token
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			set => this.Demand(ref this.token).With(value);
		}

		[DataProperty("channel", DataSetType.Always, DataSetType.Never)]
		public string Channel
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			set => this.Demand(ref this.channel).With(value);
		}

		[DataProperty("channel_version", DataSetType.Always, DataSetType.Never)]
		public string ChannelVersion
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			set => this.Demand(ref this.channelVersion).With(value);
		}

		[DataProperty("os", DataSetType.Always, DataSetType.Never)]
		public string OperatingSystem
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			set => this.Demand(ref this.operatingSystem).With(value);
		}

		[DataProperty("os_version", DataSetType.Always, DataSetType.Never)]
		public string OperatingSystemVersion
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			set => this.Demand(ref this.operatingSystemVersion).With(value);
		}

		[DataProperty("device_tag", DataSetType.Always, DataSetType.Never)]
		public string Tag
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			set => this.Demand(ref this.tag).With(value);
		}

		[DataProperty("model", DataSetType.Always, DataSetType.Never)]
		public string Model
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			set => this.Demand(ref this.model).With(value);
		}

		[DataProperty("manufacturer", DataSetType.Always, DataSetType.Never)]
		public string Manufacturer
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			set => this.Demand(ref this.manufacturer).With(value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public DeviceRegistrationRequest()
		{
		}
	}
}
