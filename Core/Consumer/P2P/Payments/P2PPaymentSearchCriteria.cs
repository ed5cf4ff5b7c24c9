/*
 * Holds the filters of a payment search under the "criteria" data root: a date window, recipient
 * and funding account identifiers, processing statuses, an amount range and paging values. Every
 * field is either nullable or a reference, and the empty constructor assigns none of them, so a
 * fresh instance has all nine fields null. Each property is a plain field accessor tagged for both
 * the PersistedObject and TransferModel data sets.
 */
using System;
using System.Runtime.CompilerServices;
using Core.Consumer.Security;
using Enterprise.Serialization;

namespace Core.Consumer.P2P.Payments
{
	[DataRoot("criteria")]
	public class P2PPaymentSearchCriteria
	{
		#region Instance states

		/// <summary>
		/// No setter compares From with Thru, so the two dates are stored in whatever order they
		/// are given.
		/// </summary>
		private DateTime? from;
		private DateTime? thru;
		private IdentifierCollection recipients;
		private IdentifierCollection fundingAccounts;
		private PaymentProcessingStatusCollection statuses;
		/// <summary>
		/// Likewise MinimumAmount is never checked against MaximumAmount. Their data names are the
		/// shorter min_amount and max_amount.
		/// </summary>
		private decimal? minimumAmount;
		private decimal? maximumAmount;
		/// <summary>
		/// Offset and Max accept any int, including zero and negative values, since their setters
		/// do no range check.
		/// </summary>
		private int? offset;
		private int? max;

		#endregion

		#region Object creation

		[MethodImpl(MethodImplOptions.NoInlining)]
		public P2PPaymentSearchCriteria()
		{
			// Do nothing...
		}

		#endregion

		#region Instance properties

		[DataProperty("from", DataSetType.PersistedObject, DataSetType.TransferModel)]
		public DateTime? From { get { return from; } [MethodImpl(MethodImplOptions.NoInlining)] set { from = value; } }

		[DataProperty("thru", DataSetType.PersistedObject, DataSetType.TransferModel)]
		public DateTime? Thru { get { return thru; } [MethodImpl(MethodImplOptions.NoInlining)] set { thru = value; } }

		[DataProperty("recipients", DataSetType.PersistedObject, DataSetType.TransferModel)]
		public IdentifierCollection Recipients { get { return recipients; } [MethodImpl(MethodImplOptions.NoInlining)] set { recipients = value; } }

		[DataProperty("funding_accounts", DataSetType.PersistedObject, DataSetType.TransferModel)]
		public IdentifierCollection FundingAccounts { get { return fundingAccounts; } [MethodImpl(MethodImplOptions.NoInlining)] set { fundingAccounts = value; } }

		[DataProperty("statuses", DataSetType.PersistedObject, DataSetType.TransferModel)]
		public PaymentProcessingStatusCollection Statuses { get { return statuses; } [MethodImpl(MethodImplOptions.NoInlining)] set { statuses = value; } }

		[DataProperty("min_amount", DataSetType.PersistedObject, DataSetType.TransferModel)]
		public decimal? MinimumAmount { get { return minimumAmount; } [MethodImpl(MethodImplOptions.NoInlining)] set { minimumAmount = value; } }

		[DataProperty("max_amount", DataSetType.PersistedObject, DataSetType.TransferModel)]
		public decimal? MaximumAmount { get { return maximumAmount; } [MethodImpl(MethodImplOptions.NoInlining)] set { maximumAmount = value; } }

		[DataProperty("offset", DataSetType.PersistedObject, DataSetType.TransferModel)]
		public int? Offset { get { return offset; } [MethodImpl(MethodImplOptions.NoInlining)] set { offset = value; } }

		[DataProperty("max", DataSetType.PersistedObject, DataSetType.TransferModel)]
		public int? Max { get { return max; } [MethodImpl(MethodImplOptions.NoInlining)] set { max = value; } }

		#endregion
	}
}
