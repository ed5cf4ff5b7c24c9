/*
 * Read-only contract for a snapshot of P2P payment limits taken at AsOf: the limit profile,
 * current and calculated usage and available amounts, an optional transaction amount, an
 * exceeds-limits flag and messages. Every property maps to a snake_case key with the same pair of
 * DataSetType values.
 */
using System;
using System.Collections.Generic;

using Core.Consumer.Transactions;
using Enterprise.Serialization;


namespace Core.Consumer.P2P.Payments
{
	[DataRoot("limits", DefaultType = typeof(P2PUsageLimits))]
	public interface IP2PUsageLimits
		{
		[DataProperty("as_of", DataSetType.Changed, DataSetType.Always)]
		DateTime AsOf { get; }


		/// <summary>
		/// Nullable, so a snapshot can be built without a specific transaction amount.
		/// </summary>
		[DataProperty("transaction_amount", DataSetType.Changed, DataSetType.Always)]
		decimal? TransactionAmount { get; }


		[DataProperty("limit_profile", DataSetType.Changed, DataSetType.Always)]
		TransactionTypeLimits LimitProfile { get; }


		[DataProperty("current_usage", DataSetType.Changed, DataSetType.Always)]
		TransactionLimitAmounts CurrentUsage { get; }


		[DataProperty("calculated_usage", DataSetType.Changed, DataSetType.Always)]
		TransactionLimitAmounts CalculatedUsage { get; }


		[DataProperty("current_available", DataSetType.Changed, DataSetType.Always)]
		TransactionLimitAmounts CurrentAvailable { get; }


		[DataProperty("calculated_available", DataSetType.Changed, DataSetType.Always)]
		TransactionLimitAmounts CalculatedAvailable { get; }


		/// <summary>
		/// Nullable, so an unset verdict is kept apart from false.
		/// </summary>
		[DataProperty("exceeds_limits", DataSetType.Changed, DataSetType.Always)]
		bool? ExceedsLimits { get; }


		[DataProperty("messages", DataSetType.Changed, DataSetType.Always)]
		List<P2PLimitMessage> Messages { get; }
		}
	}
