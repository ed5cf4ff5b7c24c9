using Enterprise.Serialization;

namespace Bank.Online.WesternUnion
{
	[DataRoot("request")]
	public class WesternUnionProfileRequest
	{
		#region Private Members

		private bool? countries;
		private bool? contact;
		private bool? accounts;
		private bool? rAccounts;
		private bool? cards;
		private bool? receivers;
		private WesternUnionPaging paging;

		#endregion

		#region Public Members

		[DataAttribute("countries", DataSetType.ExpressionRequest)]
		public bool? Countries
		{
			set { this.countries = value; }
		}

		[DataAttribute("contact_information", DataSetType.ExpressionRequest)]
		public bool? ContactInformation
		{
			set { this.contact = value; }
		}

		[DataAttribute("send_accounts", DataSetType.ExpressionRequest)]
		public bool? SendAccounts
		{
			set { this.accounts = value; }
		}

		[DataAttribute("receive_accounts", DataSetType.ExpressionRequest)]
		public bool? ReceiveAccounts
		{
			set { this.rAccounts = value; }
		}

		[DataAttribute("memberships", DataSetType.ExpressionRequest)]
		public bool? Memberships
		{
			set { this.cards = value; }
		}

		[DataAttribute("receivers", DataSetType.ExpressionRequest)]
		public bool? Receivers
		{
			set { this.receivers = value; }
		}

		[DataProperty("receiver_paging", DataSetType.ExpressionRequest)]
		public WesternUnionPaging ReceiverPaging
		{
			set { paging = value; }
		}

		#endregion
	}
}
