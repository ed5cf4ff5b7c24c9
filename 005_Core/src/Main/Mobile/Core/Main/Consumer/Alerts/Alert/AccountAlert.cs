namespace Core.Consumer.Alerts.Alert
{
	using Core.Enforcement;

	using System.Runtime.CompilerServices;

	using Enterprise.Serialization;

	[DataRoot]
	public class AccountAlert
	{
		private string contact;
		private AlertFormat format;
		private decimal? lower;
		private decimal? upper;
		private string device;

		[DataProperty("contact", DataSetType.Always, DataSetType.Never)]
		public string Contact
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			set => this.Demand(ref this.contact).With(value);
		}

		[DataProperty("format", DataSetType.Always, DataSetType.Never)]
		public AlertFormat Format
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			set => this.Demand(ref this.format).With(value);
		}

		[DataProperty("lower", DataSetType.Always, DataSetType.Never)]
		public decimal? Lower
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			set => this.Demand(ref this.lower).With(value);
		}

		[DataProperty("upper", DataSetType.Always, DataSetType.Never)]
		public decimal? Upper
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			set => this.Demand(ref this.upper).With(value);
		}

		[DataProperty("device", DataSetType.Always, DataSetType.Never)]
		public string Device
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			set => this.Demand(ref this.device).With(value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public AccountAlert()
		{
		}
	}
}
