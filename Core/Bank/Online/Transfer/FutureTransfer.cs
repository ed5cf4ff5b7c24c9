/*
 * Holds one transfer set to run later: an id, a nonce, an optional amount, a memo and two
 * timestamps, each mapped by a serialization marker to the name shown on it under the
 * future_transfer root. Every setter is protected internal, so code outside this assembly and its
 * subclasses can only read the values once they are filled in.
 */
using System;

using Enterprise.Serialization;

namespace Bank.Online.Transfer
{
	/// <summary>
	/// Secure instance of a payload designated for processing at a
	/// designated point in time in the future.
	/// </summary>
	[DataRoot("future_transfer")]
	public class FutureTransfer
	{
		#region Private Members

		private string id;
		private string nonce;
		/// <summary>
		/// Nullable, unlike the plain decimal on TransferOccurrence and TransferSchedule, so a
		/// transfer with no amount reads null rather than 0.
		/// </summary>
		private Decimal? amount;
		private string memo;
		/// <summary>
		/// Backs ScheduledFor, while the field named created backs OriginallyFor, so keep each
		/// field and its property together if either is renamed.
		/// </summary>
		private DateTime? scheduled;
		private DateTime? created;

		#endregion

		#region Public Members

		[DataAttribute("id", DataSetType.ExpressionRequest)]
		public string Id
		{
			get { return this.id; }
			[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1030:UseEventsWhereAppropriate")]
			protected internal set { this.id = value; }
		}

		[DataProperty("nonce", DataSetType.ExpressionRequest)]
		public string Nonce
		{
			get { return this.nonce; }
			[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1030:UseEventsWhereAppropriate")]
			protected internal set { this.nonce = value; }
		}

		[DataAttribute("amount", DataSetType.ExpressionRequest)]
		public Decimal? Amount
		{
			get { return this.amount; }
			protected internal set { this.amount = value; }
		}

		[DataProperty("memo", DataSetType.ExpressionRequest)]
		public string Memo
		{
			get { return this.memo; }
			[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1030:UseEventsWhereAppropriate")]
			protected internal set { this.memo = value; }
		}

		[DataAttribute("scheduled_for", DataSetType.ExpressionRequest, Format = "date")]
		public DateTime? ScheduledFor
		{
			get { return this.scheduled; }
			[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1030:UseEventsWhereAppropriate")]
			protected internal set { this.scheduled = value; }
		}

		[DataAttribute("originally_for", DataSetType.ExpressionRequest)]
		public DateTime? OriginallyFor
		{
			get { return this.created; }
			[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1030:UseEventsWhereAppropriate")]
			protected internal set { this.created = value; }
		}

		#endregion
	}
}
