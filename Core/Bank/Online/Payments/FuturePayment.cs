using System;

namespace Bank.Online.Payments
{
	/// <summary>
	/// Data capsule for future payments
	/// </summary>
	[global::Enterprise.Serialization.DataRoot("future_payment")]
	public class FuturePayment
	{
		#region Interface

		/// <summary>
		/// Scheduled Payment unique identifier
		/// </summary>
		/// <value>The payment.</value>
		[global::Enterprise.Serialization.DataAttribute("id", global::Enterprise.Serialization.DataSetType.Create)]
		public string Id { protected internal set; get; }

		/// <summary>
		/// Payment description.
		/// </summary>
		/// <value>The nonce.</value>
		[global::Enterprise.Serialization.DataProperty("nonce", global::Enterprise.Serialization.DataSetType.Create, global::Enterprise.Serialization.DataSetType.None)]
		public string Nonce { protected internal set; get; }

		/// <summary>
		/// Applies to a single payment instance only.
		/// </summary>
		/// <value>The amount.</value>
		[global::Enterprise.Serialization.DataAttribute("amount", global::Enterprise.Serialization.DataSetType.Create)]
		public decimal? Amount { protected internal set; get; }

		/// <summary>
		/// A memo entered by the user who created this payment at the time it was scheduled.
		/// </summary>
		/// <value>The memo.</value>
		[global::Enterprise.Serialization.DataProperty("memo", global::Enterprise.Serialization.DataSetType.Create, global::Enterprise.Serialization.DataSetType.None)]
		public string Memo { protected internal set; get; }

		/// <summary>
		/// Execution schedules for this payment.
		/// </summary>
		/// <value>The scheduled for.</value>
		[global::Enterprise.Serialization.DataAttribute("scheduled_for", global::Enterprise.Serialization.DataSetType.Create, Format="date")]
		public DateTime? ScheduledFor { protected internal set; get; }

		/// <summary>
		/// Only available when ScheduledFor is available and the transaction has been rescheduled.
		/// </summary>
		/// <value>The originally for.</value>
		[global::Enterprise.Serialization.DataAttribute("originally_for", global::Enterprise.Serialization.DataSetType.Create)]
		public DateTime? OriginallyFor { protected internal set; get; }
		#endregion
	}
}
