/*
 * Stores the outcome of a P2P payment limit check under the data root "limits": a timestamp, an
 * optional amount, a limit profile, four TransactionLimitAmounts snapshots, a flag and a list of
 * messages. Each property is a plain getter and setter over its own field, with no validation or
 * derivation. The values are therefore only as consistent as the code that fills them in. Every
 * property is tagged for both the persisted and transfer data sets and keyed by a snake_case name.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Core.Consumer.Transactions;
using Enterprise.Serialization;

namespace Core.Consumer.P2P.Payments
{
	[DataRoot("limits")]
	public class P2PUsageLimits: IP2PUsageLimits
	{
		#region Instance states

		/// <summary>
		/// This field is not nullable, so an instance whose AsOf is never set reports
		/// DateTime.MinValue rather than null.
		/// </summary>
		private DateTime asOf;
		private decimal? transactionAmount;
		private TransactionTypeLimits limitProfile;
		private TransactionLimitAmounts currentUsage;
		/// <summary>
		/// Usage and available amounts come in current and calculated pairs; this class only stores
		/// them and never compares or computes them.
		/// </summary>
		private TransactionLimitAmounts calculatedUsage;
		private TransactionLimitAmounts currentAvailable;
		private TransactionLimitAmounts calculatedAvailable;
		/// <summary>
		/// Nullable, so null is a third state alongside true and false, and it is the value after
		/// construction.
		/// </summary>
		private bool? exceedsLimits;
		/// <summary>
		/// Null until assigned. The setter stores the caller's list reference, so later changes to
		/// that list show through Messages.
		/// </summary>
		private List<P2PLimitMessage> messages;

		#endregion

		#region Object creation

		[MethodImpl(MethodImplOptions.NoInlining)]
		public P2PUsageLimits()
		{
			// Do nothing...
		}

		#endregion

		#region Instance properties

		[DataProperty("as_of", DataSetType.PersistedObject, DataSetType.TransferModel)]
		public DateTime AsOf { get { return asOf; } [MethodImpl(MethodImplOptions.NoInlining)] set { asOf = value; } }
		[DataProperty("transaction_amount", DataSetType.PersistedObject, DataSetType.TransferModel)]
		public decimal? TransactionAmount { get { return transactionAmount; } [MethodImpl(MethodImplOptions.NoInlining)] set { transactionAmount = value; } }
		[DataProperty("limit_profile", DataSetType.PersistedObject, DataSetType.TransferModel)]
		public TransactionTypeLimits LimitProfile { get { return limitProfile; } [MethodImpl(MethodImplOptions.NoInlining)] set { limitProfile = value; } }
		[DataProperty("current_usage", DataSetType.PersistedObject, DataSetType.TransferModel)]
		public TransactionLimitAmounts CurrentUsage { get { return currentUsage; } [MethodImpl(MethodImplOptions.NoInlining)] set { currentUsage = value; } }
		[DataProperty("calculated_usage", DataSetType.PersistedObject, DataSetType.TransferModel)]
		public TransactionLimitAmounts CalculatedUsage { get { return calculatedUsage; } [MethodImpl(MethodImplOptions.NoInlining)] set { calculatedUsage = value; } }
		[DataProperty("current_available", DataSetType.PersistedObject, DataSetType.TransferModel)]
		public TransactionLimitAmounts CurrentAvailable { get { return currentAvailable; } [MethodImpl(MethodImplOptions.NoInlining)] set { currentAvailable = value; } }
		[DataProperty("calculated_available", DataSetType.PersistedObject, DataSetType.TransferModel)]
		public TransactionLimitAmounts CalculatedAvailable { get { return calculatedAvailable; } [MethodImpl(MethodImplOptions.NoInlining)] set { calculatedAvailable = value; } }
		[DataProperty("exceeds_limits", DataSetType.PersistedObject, DataSetType.TransferModel)]
		public bool? ExceedsLimits { get { return exceedsLimits; } [MethodImpl(MethodImplOptions.NoInlining)] set { exceedsLimits = value; } }
		[DataProperty("messages", DataSetType.PersistedObject, DataSetType.TransferModel)]
		public List<P2PLimitMessage> Messages { get { return messages; } [MethodImpl(MethodImplOptions.NoInlining)] set { messages = value; } }

		#endregion
	}
}
