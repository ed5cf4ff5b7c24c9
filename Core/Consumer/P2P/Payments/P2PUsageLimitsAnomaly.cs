/*
 * Anomaly counterpart of IP2PUsageLimits, mapped with an unnamed data root and the same nine
 * snake_case keys as P2PUsageLimits. All nine properties are get-only auto properties, and the
 * constructor sets none of them. This class's own code therefore leaves every value at its
 * default.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Core.Anomalies;
using Core.Consumer.Transactions;
using Enterprise.Serialization;

namespace Core.Consumer.P2P.Payments
{
	[DataRoot]
	public class P2PUsageLimitsAnomaly: Anomaly, IP2PUsageLimits
	{
		#region Instance properties

		/// <summary>
		/// No code here assigns it, so it holds default(DateTime), which is DateTime.MinValue; the
		/// nullable and reference properties below likewise hold null.
		/// </summary>
		[DataProperty("as_of", DataSetType.PersistedObject, DataSetType.TransferModel)]
		public System.DateTime AsOf { [MethodImpl(MethodImplOptions.NoInlining)] get; }
		[DataProperty("transaction_amount", DataSetType.PersistedObject, DataSetType.TransferModel)]
		public decimal? TransactionAmount { [MethodImpl(MethodImplOptions.NoInlining)] get; }
		[DataProperty("limit_profile", DataSetType.PersistedObject, DataSetType.TransferModel)]
		public TransactionTypeLimits LimitProfile { [MethodImpl(MethodImplOptions.NoInlining)] get; }
		[DataProperty("current_usage", DataSetType.PersistedObject, DataSetType.TransferModel)]
		public TransactionLimitAmounts CurrentUsage { [MethodImpl(MethodImplOptions.NoInlining)] get; }
		[DataProperty("calculated_usage", DataSetType.PersistedObject, DataSetType.TransferModel)]
		public TransactionLimitAmounts CalculatedUsage { [MethodImpl(MethodImplOptions.NoInlining)] get; }
		[DataProperty("current_available", DataSetType.PersistedObject, DataSetType.TransferModel)]
		public TransactionLimitAmounts CurrentAvailable { [MethodImpl(MethodImplOptions.NoInlining)] get; }
		[DataProperty("calculated_available", DataSetType.PersistedObject, DataSetType.TransferModel)]
		public TransactionLimitAmounts CalculatedAvailable { [MethodImpl(MethodImplOptions.NoInlining)] get; }
		[DataProperty("exceeds_limits", DataSetType.PersistedObject, DataSetType.TransferModel)]
		public bool? ExceedsLimits { [MethodImpl(MethodImplOptions.NoInlining)] get; }
		/// <summary>
		/// Unlike P2PUsageLimits.Messages, this property has no setter, so the list reference
		/// cannot be replaced through it.
		/// </summary>
		[DataProperty("messages", DataSetType.PersistedObject, DataSetType.TransferModel)]
		public List<P2PLimitMessage> Messages { [MethodImpl(MethodImplOptions.NoInlining)] get; }

		#endregion

		#region Object creation

		[MethodImpl(MethodImplOptions.NoInlining)]
		public P2PUsageLimitsAnomaly()
		{
			// Do nothing...
		}

		#endregion
	}
}
