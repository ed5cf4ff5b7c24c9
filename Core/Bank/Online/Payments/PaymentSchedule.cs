using Bank.Online.Accounts;
using Bank.Online.Contacts;
using Bank.Online.Scheduling;
using Enterprise.Globalization;
using Enterprise.Runtime.Serialization;
using Enterprise.Serialization;
using System;

namespace Bank.Online.Payments
{
	/// <summary>
	/// Serialized under the name "schedule". Each member below has its own name string, so renaming
	/// a C# member leaves the serialized form unchanged, but editing a name string changes what
	/// readers see.
	/// </summary>
	[DataRoot("schedule")]
	public class PaymentSchedule : TaskSchedule
	{
		#region Fields

		// Schedule Properties.
		private string     id;       // Generated after saving.
		private Payee      payee;    // Set by the user.
		private BankAccountReference fromAccount; // Funding Account
                /// <summary>
                /// Stays 0 until assigned, so a zero amount cannot be told apart from one that was
                /// never set.
                /// </summary>
                private decimal    amount;   // Set by the user.
                private string     memo;     // Set by the user.
                /// <summary>
                /// The three timestamps are nullable and stay null until assigned. Nothing in this
                /// class orders Created before Modified.
                /// </summary>
                private DateTime? created;   // Created timestamp.
		private DateTime? modified;  // Modified timestamp.
		private DateTime? stateChanged; // State change timestamp.

		#endregion

		#region Public Properties

		/// <summary>
		/// Gets the payment schedule identifier.
		/// </summary>
		//-------------------------------------------------------------------
		[DataAttribute("id", DataSetType.Readable)]
		public string Id
		//-------------------------------------------------------------------
		{
			get { return this.id; }
			// Setters here are protected internal, so only this assembly or a subclass can fill
			// the schedule. Public callers can only read it.
			protected internal set { this.id = value; }
		} // Id

		/// <summary>
		/// Gets the payee to which the funds will be transferred.
		/// </summary>
		//-------------------------------------------------------------------
		[DataProperty("payee", DataSetType.Readable)]
		public Payee Payee
		//-------------------------------------------------------------------
		{
			get { return this.payee; }
			protected internal set { this.payee = value; }
		} // Payee.

		/// <summary>
		/// Gets the account from which the funds will be taken.
		/// </summary>
		[DataProperty("funding_account", DataSetType.Readable)]
		public BankAccountReference FromAccount
		{
			get { return this.fromAccount; }
			protected internal set { this.fromAccount = value; }
		} // Funding Account

		/// <summary>
		/// Gets or sets the amount to be transferred.
		/// </summary>
		//-------------------------------------------------------------------
		[DataAttribute("amount", DataSetType.Readable)]
		public decimal Amount
		//-------------------------------------------------------------------
		{
			get { return this.amount; }
			protected internal set { this.amount = value; }
		} // Amount.

		/// <summary>
		/// Gets or sets the memo for this scheduled payment.
		/// </summary>
		//-------------------------------------------------------------------
		[DataProperty("memo", DataSetType.Readable)]
		public string Memo
		//-------------------------------------------------------------------
		{
			get { return this.memo; }
			protected internal set { this.memo = value; }
		} // Memo.

		/// <summary>
		/// Gets the date and time the payment schedule was created.
		/// </summary>
		//-------------------------------------------------------------------
		[DataAttribute("created", DataSetType.Readable)]
		public DateTime? Created
		//-------------------------------------------------------------------
		{
			get { return this.created; }
			protected internal set { this.created = value; }
		} // Created.

		/// <summary>
		/// Gets the date and time the payment schedule was modified.
		/// </summary>
		//-------------------------------------------------------------------
		[DataAttribute("modified", DataSetType.Readable)]
		public DateTime? Modified
		//-------------------------------------------------------------------
		{
			get { return this.modified; }
			protected internal set { this.modified = value; }
		} // Modified.

		/// <summary>
		/// Gets the date and time the payment schedule state was last modified.
		/// </summary>
		[DataProperty("state_modified", DataSetType.Readable)]
		public DateTime? StateModified
		{
			// Backed by the stateChanged field but serialized as "state_modified". Renaming either
			// one does not rename the other.
			get { return this.stateChanged; }
			protected internal set { this.stateChanged = value; }
		} // State Modified

		#endregion
	} // PaymentSchedule
} // Bank.Online.Payments
