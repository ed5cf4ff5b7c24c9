/*
 * Extends TaskSchedule with an id, nonce, amount, source and destination account references, memo
 * and two timestamps, serialized under the schedule root. Most setters are protected internal, but
 * FromAccount and ToAccount have public setters, so code outside this assembly can change the
 * accounts yet not the amount, memo or dates.
 */
using System;

using Enterprise.Serialization;
using Bank.Online.Accounts;
using Bank.Online.Scheduling;

namespace Bank.Online.Transfer
{
	[DataRoot("schedule")]
	public class TransferSchedule : TaskSchedule
	{
		#region Private Members

		private string id;
		private string nonce;
		/// <summary>
		/// A plain decimal: an unset amount reads 0.
		/// </summary>
		private decimal amount;
		/// <summary>
		/// Both account references start null; nothing here checks that source and destination are
		/// set or that they differ.
		/// </summary>
		private BankAccountReference sourceAccount;
		private BankAccountReference destinationAccount;
		private string memo;
		private DateTime? created;
		/// <summary>
		/// Backs StateModified despite its name, while created backs Created.
		/// </summary>
		private DateTime? processed;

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

		[DataProperty("from_account", DataSetType.ExpressionRequest)]
		public BankAccountReference FromAccount
		{
			get { return this.sourceAccount; }
			set { this.sourceAccount = value; }
		}

		[DataProperty("to_account", DataSetType.ExpressionRequest)]
		public BankAccountReference ToAccount
		{
			get { return this.destinationAccount; }
			set { this.destinationAccount = value; }
		}

		[DataProperty("memo", DataSetType.ExpressionRequest)]
		public string Memo
		{
			get { return this.memo; }
			[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1030:UseEventsWhereAppropriate")]
			protected internal set { this.memo = value; }
		}

		[DataAttribute("created", DataSetType.ExpressionRequest, Format = "date")]
		public DateTime? Created
		{
			get { return this.created; }
			[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1030:UseEventsWhereAppropriate")]
			protected internal set { this.created = value; }
		}

		/// <summary>
		/// Mapped by DataProperty while Created uses DataAttribute, the same way TransferOccurrence
		/// maps its StateModified.
		/// </summary>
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
