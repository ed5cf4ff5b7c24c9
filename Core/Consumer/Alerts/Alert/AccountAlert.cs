/*
 * Holds one alert subscription entry as five serializable properties: a contact string, an
 * AlertFormat value, optional lower and upper decimal amounts, and a device string. Each setter
 * hands the incoming value to Demand on a reference to its backing field and then to With, so no
 * field here is set by a plain assignment.
 */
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
		/// <summary>
		/// Both amounts are nullable decimals, so either, both or neither can be left null, and
		/// nothing in this class compares one with the other.
		/// </summary>
		private decimal? lower;
		private decimal? upper;
		private string device;

		[DataProperty("contact", DataSetType.Always, DataSetType.Never)]
		public string Contact
		{
			get => this.contact;
			[MethodImpl(MethodImplOptions.NoInlining)]
			set => this.Demand(ref this.contact).With(value);
		}

		[DataProperty("format", DataSetType.Always, DataSetType.Never)]
		public AlertFormat Format
		{
			get => this.format;
			[MethodImpl(MethodImplOptions.NoInlining)]
			set => this.Demand(ref this.format).With(value);
		}

		[DataProperty("lower", DataSetType.Always, DataSetType.Never)]
		public decimal? Lower
		{
			get => this.lower;
			[MethodImpl(MethodImplOptions.NoInlining)]
			set => this.Demand(ref this.lower).With(value);
		}

		[DataProperty("upper", DataSetType.Always, DataSetType.Never)]
		public decimal? Upper
		{
			get => this.upper;
			[MethodImpl(MethodImplOptions.NoInlining)]
			set => this.Demand(ref this.upper).With(value);
		}

		[DataProperty("device", DataSetType.Always, DataSetType.Never)]
		public string Device
		{
			get => this.device;
			[MethodImpl(MethodImplOptions.NoInlining)]
			set => this.Demand(ref this.device).With(value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public AccountAlert()
		{
		}
	}
}
