/*
 * Describes a single transfer occurrence on top of TaskOccurrence, adding an id, nonce, amount,
 * memo and a state-modified time, serialized under the transfer root. Setters are protected
 * internal, so outside this assembly and its subclasses the values are read-only.
 */
using System;

using Enterprise.Serialization;
using Bank.Online.Scheduling;

namespace Bank.Online.Transfer
{
	[DataRoot("transfer")]
	public class TransferOccurrence : TaskOccurrence
	{
		#region Private Members

		private string id;
		private string nonce;
		/// <summary>
		/// A plain decimal, so an occurrence whose amount is never set reads 0, not null as on
		/// FutureTransfer.
		/// </summary>
		private decimal amount;
		private string memo;
		/// <summary>
		/// Named processed but backs StateModified; it stays null until set.
		/// </summary>
		private DateTime? processed;

		#endregion

		#region Constructors

		/// <summary>
		/// Only chains to the TaskOccurrence parameterless constructor; no field is initialised
		/// here.
		/// </summary>
		public TransferOccurrence() : base()
		{
		}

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
		public decimal Amount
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

		[DataProperty("state_modified", DataSetType.ExpressionRequest)]
		public DateTime? StateModified
		{
			get { return this.processed; }
			[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1030:UseEventsWhereAppropriate")]
			protected internal set { this.processed = value; }
		}

		#endregion

	}
}
