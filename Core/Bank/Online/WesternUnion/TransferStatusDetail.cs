/*
 * Describes one money-transfer status: its MoneyTransferStatus code, a name and summary, three
 * flags, and an optional status shown to consumers. It carries no serialization attributes and is
 * internal to its assembly.
 */
namespace Bank.Online.WesternUnion
{
	internal class TransferStatusDetail
	{
		private MoneyTransferStatus code;
		private string name;
		private string summary;
		private bool affectsUsage;
		private bool pending;
		private bool consumerVisible;
		/// <summary>
		/// Null when no separate consumer-facing status is set; IsConsumerVisible is stored on its
		/// own, and nothing here keeps the two consistent.
		/// </summary>
		private MoneyTransferStatus? consumerCode;

		public MoneyTransferStatus Code

		{
			get { return code; }
			set
			{
				code = value;
			}
		}

		public string Name

		{
			get { return name; }
			set
			{
				name = value;
			}
		}

		public string Summary

		{
			get { return summary; }
			set
			{
				summary = value;
			}
		}

		public bool AffectsUsage

		{
			get { return affectsUsage; }
			set
			{
				affectsUsage = value;
			}
		}

		public bool IsPending

		{
			get { return pending; }
			set
			{
				pending = value;
			}
		}

		public bool IsConsumerVisible

		{
			get { return consumerVisible; }
			set
			{
				consumerVisible = value;
			}
		}

		public MoneyTransferStatus? ConsumerVisibleStatus

		{
			get { return consumerCode; }
			set
			{
				consumerCode = value;
			}
		}
	}
}
