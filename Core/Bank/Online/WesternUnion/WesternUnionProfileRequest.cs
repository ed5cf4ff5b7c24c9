/*
 * Lists what a profile request asks for: six nullable flags and a paging value for receivers, all
 * with public setters under the request root. Each flag uses the same serialized name as a
 * matching property of the profile response type in this namespace.
 */
using Enterprise.Serialization;

namespace Bank.Online.WesternUnion
{
	[DataRoot("request")]
	public class WesternUnionProfileRequest
	{
		#region Private Members

		/// <summary>
		/// Being bool?, each flag has three states, null, false and true, and null is what an unset
		/// flag holds.
		/// </summary>
		private bool? countries;
		private bool? contact;
		private bool? accounts;
		/// <summary>
		/// rAccounts backs ReceiveAccounts and cards backs Memberships, while accounts backs
		/// SendAccounts.
		/// </summary>
		private bool? rAccounts;
		private bool? cards;
		private bool? receivers;
		private WesternUnionPaging paging;

		#endregion

		#region Public Members

		[DataAttribute("countries", DataSetType.ExpressionRequest)]
		public bool? Countries
		{
			get { return this.countries; }
			set { this.countries = value; }
		}

		[DataAttribute("contact_information", DataSetType.ExpressionRequest)]
		public bool? ContactInformation
		{
			get { return this.contact; }
			set { this.contact = value; }
		}

		[DataAttribute("send_accounts", DataSetType.ExpressionRequest)]
		public bool? SendAccounts
		{
			get { return this.accounts; }
			set { this.accounts = value; }
		}

		[DataAttribute("receive_accounts", DataSetType.ExpressionRequest)]
		public bool? ReceiveAccounts
		{
			get { return this.rAccounts; }
			set { this.rAccounts = value; }
		}

		[DataAttribute("memberships", DataSetType.ExpressionRequest)]
		public bool? Memberships
		{
			get { return this.cards; }
			set { this.cards = value; }
		}

		[DataAttribute("receivers", DataSetType.ExpressionRequest)]
		public bool? Receivers
		{
			get { return this.receivers; }
			set { this.receivers = value; }
		}

		[DataProperty("receiver_paging", DataSetType.ExpressionRequest)]
		public WesternUnionPaging ReceiverPaging
		{
			get { return paging; }
			set { paging = value; }
		}

		#endregion
	}
}
