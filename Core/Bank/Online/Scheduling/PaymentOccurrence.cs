using System;

namespace Bank.Online.Scheduling
{
	/// <summary>
	/// Expected next bill pay schedule execution occurrence data capsule.
	/// </summary>
	[global::Enterprise.Serialization.DataRoot("payment")]
	public class PaymentOccurrence
	{
		/// <summary>
		/// Transaction will post on this date.
		/// </summary>
		/// <value>The date.</value>
		[global::Enterprise.Serialization.DataAttribute("date", global::Enterprise.Serialization.DataSetType.Create)]
		public DateTime? Date { get; protected internal set; }

		/// <summary>
		/// Transaction amount.
		/// </summary>
		/// <value>The amount.</value>
		[global::Enterprise.Serialization.DataAttribute("amount", global::Enterprise.Serialization.DataSetType.Create)]
		public decimal? Amount { get; protected internal set; }
	}
}
