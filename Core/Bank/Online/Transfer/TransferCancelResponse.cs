/*
 * Adds to Ack a TransferSchedule and two TransferOccurrence values, named cancelled and next,
 * serialized under the response root.
 */
using Enterprise.Serialization;
using Enterprise.ServiceModel;

namespace Bank.Online.Transfer
{
	[DataRoot("response")]
	public class TransferCancelResponse : Ack
	{
		#region Private Members

		private TransferSchedule schedule;
		private TransferOccurrence cancelled;
		/// <summary>
		/// Every field starts null and stays so until filled through its protected internal setter,
		/// so readers must handle a missing schedule, cancelled or next value.
		/// </summary>
		private TransferOccurrence next;

		#endregion

		#region Public Members

		[DataProperty("schedule", DataSetType.ExpressionRequest)]
		public TransferSchedule Schedule
		{
			get { return this.schedule; }
			protected internal set
			{
				this.schedule = value;
			}
		}

		[DataProperty("cancelled", DataSetType.ExpressionRequest)]
		public TransferOccurrence Cancelled
		{
			get { return this.cancelled; }
			protected internal set
			{
				this.cancelled = value;
			}
		}

		[DataProperty("next", DataSetType.ExpressionRequest)]
		public TransferOccurrence Next
		{
			get { return this.next; }
			protected internal set
			{
				this.next = value;
			}
		}

		#endregion
	}
}
