/*
 * Groups an account string and an alert type string with a list of AccountAlert entries, so one
 * object carries a set of subscriptions under that account and type. Each property is tagged with
 * its serialized key, such as alert_type for AlertType, and each setter goes through Demand and
 * then With.
 */
namespace Core.Consumer.Alerts.Alert
{
	using System.Collections.Generic;
	using System.Runtime.CompilerServices;

	using Enterprise.Serialization;
	using Core.Enforcement;

	[DataRoot]
	public class AccountAlertsRequest
	{
		private string account;
		private string alertType;
		/// <summary>
		/// A null list and an empty list are distinct values here, since the field starts null and
		/// nothing creates a list.
		/// </summary>
		private List<AccountAlert> subscriptions;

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

		[DataProperty("subscriptions", DataSetType.Always, DataSetType.Never)]
		public List<AccountAlert> Subscriptions
		{
			get => this.subscriptions;
			[MethodImpl(MethodImplOptions.NoInlining)]
			set => this.Demand(ref this.subscriptions).With(value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public AccountAlertsRequest()
		{
		}
	}
}
