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
		private TransferOccurrence next;

		#endregion

		#region Public Members

		[DataProperty("schedule", DataSetType.ExpressionRequest)]
		public TransferSchedule Schedule
		{
			protected internal set
			{
				this.schedule = value;
			}
		}

		[DataProperty("cancelled", DataSetType.ExpressionRequest)]
		public TransferOccurrence Cancelled
		{
			protected internal set
			{
				this.cancelled = value;
			}
		}

		[DataProperty("next", DataSetType.ExpressionRequest)]
		public TransferOccurrence Next
		{
			protected internal set
			{
				this.next = value;
			}
		}

		#endregion
	}
}
