/*
 * Extends Ack with an is_end flag and a MoneyTransferCollection under the response root.
 */
using Enterprise.Serialization;
using Enterprise.ServiceModel;

namespace Bank.Online.WesternUnion
{
	[DataRoot("response")]
	public class WesternUnionSearchResponse : Ack
	{
		#region Private Members

		/// <summary>
		/// Nullable, so null, meaning unset, is distinct from false; only this assembly or
		/// subclasses can set it, while MoneyTransfers has a public setter.
		/// </summary>
		private bool? isEnd;
		private MoneyTransferCollection transfers;

		#endregion

		[DataAttribute("is_end", DataSetType.ExpressionRequest)]
		public bool? IsEnd
		{
			get { return this.isEnd; }
			[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1030:UseEventsWhereAppropriate")]
			protected internal set { this.isEnd = value; }
		}

		[DataProperty("money_transfers", DataSetType.ExpressionRequest)]
		public MoneyTransferCollection MoneyTransfers
		{
			get { return this.transfers; }
			set { this.transfers = value; }
		}
	}
}
