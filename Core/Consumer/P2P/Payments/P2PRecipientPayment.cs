/*
 * Holds the state of one payment to a person-to-person recipient: its id, processing status,
 * amount and schedule dates. Its DataRoot attribute carries no name, unlike the named roots on the
 * other data classes. Each property is a plain field accessor tagged for both the PersistedObject
 * and TransferModel sets.
 */
using System;
using System.Runtime.CompilerServices;
using Enterprise.Serialization;

namespace Core.Consumer.P2P.Payments
{
	[DataRoot]
	public class P2PRecipientPayment: IP2PRecipientPayment
	{
		#region Instance states

		private string id;
		private PaymentProcessingStatus status;
		/// <summary>
		/// Amount is a non-nullable decimal, so an instance built by the empty constructor reports
		/// 0 until it is set. The three date fields and DateProvided start as null.
		/// </summary>
		private decimal amount;
		private ScheduleDateType? dateProvided;
		private DateTime? requestedDate;
		private DateTime? sendOn;
		private DateTime? deliverOn;

		#endregion

		#region Object creation

		[MethodImpl(MethodImplOptions.NoInlining)]
		public P2PRecipientPayment()
		{
			// Do nothing...
		}

		#endregion

		#region Instance properties

		[DataProperty("id", DataSetType.PersistedObject, DataSetType.TransferModel)]
		public string Id { get { return id; } [MethodImpl(MethodImplOptions.NoInlining)] set { id = value; } }
		[DataProperty("status", DataSetType.PersistedObject, DataSetType.TransferModel)]
		public PaymentProcessingStatus Status { get { return status; } [MethodImpl(MethodImplOptions.NoInlining)] set { status = value; } }
		[DataProperty("amount", DataSetType.PersistedObject, DataSetType.TransferModel)]
		public decimal Amount { get { return amount; } [MethodImpl(MethodImplOptions.NoInlining)] set { amount = value; } }
		[DataProperty("date_provided", DataSetType.PersistedObject, DataSetType.TransferModel)]
		public ScheduleDateType? DateProvided { get { return dateProvided; } [MethodImpl(MethodImplOptions.NoInlining)] set { dateProvided = value; } }
		/// <summary>
		/// RequestedDate maps to date_requested rather than requested_date, so the data name
		/// reverses the word order of the property name.
		/// </summary>
		[DataProperty("date_requested", DataSetType.PersistedObject, DataSetType.TransferModel)]
		public DateTime? RequestedDate { get { return requestedDate; } [MethodImpl(MethodImplOptions.NoInlining)] set { requestedDate = value; } }
		[DataProperty("send_on", DataSetType.PersistedObject, DataSetType.TransferModel)]
		public DateTime? SendOn { get { return sendOn; } [MethodImpl(MethodImplOptions.NoInlining)] set { sendOn = value; } }
		[DataProperty("deliver_on", DataSetType.PersistedObject, DataSetType.TransferModel)]
		public DateTime? DeliverOn { get { return deliverOn; } [MethodImpl(MethodImplOptions.NoInlining)] set { deliverOn = value; } }

		#endregion
	}
}
