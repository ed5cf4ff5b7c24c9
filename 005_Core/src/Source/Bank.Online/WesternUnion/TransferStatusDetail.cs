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
		private MoneyTransferStatus? consumerCode;

		public MoneyTransferStatus Code

		{
			set
			{
				code = value;
			}
		}

		public string Name

		{
			set
			{
				name = value;
			}
		}

		public string Summary

		{
			set
			{
				summary = value;
			}
		}

		public bool AffectsUsage

		{
			set
			{
				affectsUsage = value;
			}
		}

		public bool IsPending

		{
			set
			{
				pending = value;
			}
		}

		public bool IsConsumerVisible

		{
			set
			{
				consumerVisible = value;
			}
		}

		public MoneyTransferStatus? ConsumerVisibleStatus

		{
			set
			{
				consumerCode = value;
			}
		}
	}
}
