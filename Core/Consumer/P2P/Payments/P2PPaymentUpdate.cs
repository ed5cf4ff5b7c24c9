/*
 * Carries a change to one person-to-person payment under the "request" data root, keyed by a plain
 * string id. Every other field sits in an Optional wrapper, and the empty constructor leaves each
 * at its default. The accessors pass values in and out of their fields unchecked. Each is bound to
 * a snake_case name for both the PersistedObject and TransferModel sets.
 */
using System;
using System.Runtime.CompilerServices;
using Enterprise.Serialization;

namespace Core.Consumer.P2P.Payments
{
	[DataRoot("request")]
	public class P2PPaymentUpdate
	{
		#region Instance states

		private string id;
		private Optional<string> fundingAccount;
		/// <summary>
		/// Amount wraps a non-nullable decimal, so its inner value can never be null. DateProvided
		/// and Occurs wrap nullable types, so for those two the wrapper itself can hold a null
		/// inner value.
		/// </summary>
		private Optional<decimal> amount;
		private Optional<ScheduleDateType?> dateProvided;
		private Optional<DateTime?> occurs;
		private Optional<string> description;
		private Optional<string> recipientNote;
		/// <summary>
		/// SecurityQuestion and SecurityAnswer are stored and returned exactly as given in their
		/// wrappers, like the other text fields.
		/// </summary>
		private Optional<string> securityQuestion;
		private Optional<string> securityAnswer;

		#endregion

		#region Object creation

		[MethodImpl(MethodImplOptions.NoInlining)]
		public P2PPaymentUpdate()
		{
			// Do nothing...
		}

		#endregion

		#region Instance properties

		[DataProperty("id", DataSetType.PersistedObject, DataSetType.TransferModel)]
		public string Id { get { return id; } [MethodImpl(MethodImplOptions.NoInlining)] set { id = value; } }
		[DataProperty("funding_account", DataSetType.PersistedObject, DataSetType.TransferModel)]
		public Optional<string> FundingAccount { get { return fundingAccount; } [MethodImpl(MethodImplOptions.NoInlining)] set { fundingAccount = value; } }
		[DataProperty("amount", DataSetType.PersistedObject, DataSetType.TransferModel)]
		public Optional<decimal> Amount { get { return amount; } [MethodImpl(MethodImplOptions.NoInlining)] set { amount = value; } }
		[DataProperty("date_provided", DataSetType.PersistedObject, DataSetType.TransferModel)]
		public Optional<ScheduleDateType?> DateProvided { get { return dateProvided; } [MethodImpl(MethodImplOptions.NoInlining)] set { dateProvided = value; } }
		[DataProperty("occurs", DataSetType.PersistedObject, DataSetType.TransferModel)]
		public Optional<DateTime?> Occurs { get { return occurs; } [MethodImpl(MethodImplOptions.NoInlining)] set { occurs = value; } }
		[DataProperty("description", DataSetType.PersistedObject, DataSetType.TransferModel)]
		public Optional<string> Description { get { return description; } [MethodImpl(MethodImplOptions.NoInlining)] set { description = value; } }
		[DataProperty("recipient_note", DataSetType.PersistedObject, DataSetType.TransferModel)]
		public Optional<string> RecipientNote { get { return recipientNote; } [MethodImpl(MethodImplOptions.NoInlining)] set { recipientNote = value; } }
		[DataProperty("security_question", DataSetType.PersistedObject, DataSetType.TransferModel)]
		public Optional<string> SecurityQuestion { get { return securityQuestion; } [MethodImpl(MethodImplOptions.NoInlining)] set { securityQuestion = value; } }
		[DataProperty("security_answer", DataSetType.PersistedObject, DataSetType.TransferModel)]
		public Optional<string> SecurityAnswer { get { return securityAnswer; } [MethodImpl(MethodImplOptions.NoInlining)] set { securityAnswer = value; } }

		#endregion
	}
}
