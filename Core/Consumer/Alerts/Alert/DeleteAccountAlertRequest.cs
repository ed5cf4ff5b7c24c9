/*
 * Names one alert subscription by three strings: account, alert type and device. Unlike
 * AccountAlert, it carries no contact, format or amounts, and each of its setters routes the value
 * through Demand on the backing field and then With.
 */
namespace Core.Consumer.Alerts.Alert
{
	using Core.Enforcement;

	using Enterprise.Serialization;

	using System.Runtime.CompilerServices;

	[DataRoot]
	public class DeleteAccountAlertRequest
	{
		private string account;
		private string alertType;
		/// <summary>
		/// Tagged device, the same key name that AccountAlert.Device uses.
		/// </summary>
		private string device;

		[DataProperty("account", DataSetType.Always, DataSetType.Never)]
		public string Account
		{
			get => this.account;
			[MethodImpl(MethodImplOptions.NoInlining)]
			set => this.Demand(ref this.account).With(value);
		}

		[DataProperty("alert_type", DataSetType.Always, DataSetType.Never)]
		public string AlertType
		{
			get => this.alertType;
			[MethodImpl(MethodImplOptions.NoInlining)]
			set => this.Demand(ref this.alertType).With(value);
		}

		[DataProperty("device", DataSetType.Always, DataSetType.Never)]
		public string Device
		{
			get => this.device;
			[MethodImpl(MethodImplOptions.NoInlining)]
			set => this.Demand(ref this.device).With(value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public DeleteAccountAlertRequest()
		{
		}
	}
}
