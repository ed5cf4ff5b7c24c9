/*
 * Extends Ack with a nonce, a profile object, contact information and collections of destination
 * regions, send and receive account references, card memberships and receiver persons, under the
 * response root. Nonce, Profile and Receivers have public setters; the rest are internal, so only
 * this assembly can fill them.
 */
using Enterprise.Serialization;
using Enterprise.ServiceModel;
using Bank.Online.Accounts;

namespace Bank.Online.WesternUnion
{
	[DataRoot("response")]
	public class WesternUnionProfileResponse : Ack
	{
		#region Private Members

		/// <summary>
		/// Separate from the nonce on the nested profile; nothing here keeps the two equal.
		/// </summary>
		private string nonce;
		private WesternUnionProfile profile;
		private DestinationRegionCollection countries;
		private WesternUnionContactInformation contact;
		/// <summary>
		/// accounts backs SendAccounts and rAccounts backs ReceiveAccounts; their properties appear
		/// in the reverse order of these fields.
		/// </summary>
		private BankAccountReferenceCollection accounts;
		private BankAccountReferenceCollection rAccounts;
		private CardMembershipCollection cards;
		/// <summary>
		/// All collections start null and stay null until set, so a reader must tell an absent
		/// collection from an empty one.
		/// </summary>
		private PersonCollection receivers;

		#endregion

		#region Public Members

		[DataAttribute("nonce", DataSetType.ExpressionRequest)]
		public string Nonce
		{
			get { return this.nonce; }
			set { this.nonce = value; }
		}

		[DataProperty("profile", DataSetType.ExpressionRequest)]
		public WesternUnionProfile Profile
		{
			get { return this.profile; }
			set { this.profile = value; }
		}

		[DataProperty("countries", DataSetType.ExpressionRequest)]
		public DestinationRegionCollection Countries
		{
			get { return this.countries; }
			internal set { this.countries = value; }
		}

		[DataProperty("contact_information", DataSetType.ExpressionRequest)]
		public WesternUnionContactInformation ContactInformation
		{
			get { return this.contact; }
			internal set { this.contact = value; }
		}

		[DataProperty("receive_accounts", DataSetType.ExpressionRequest)]
		public BankAccountReferenceCollection ReceiveAccounts
		{
			get { return this.rAccounts; }
			internal set { this.rAccounts = value; }
		}

		[DataProperty("send_accounts", DataSetType.ExpressionRequest)]
		public BankAccountReferenceCollection SendAccounts
		{
			get { return this.accounts; }
			internal set { this.accounts = value; }
		}

		[DataProperty("memberships", DataSetType.ExpressionRequest)]
		public CardMembershipCollection Memberships
		{
			get { return this.cards; }
			internal set { this.cards = value; }
		}

		[DataProperty("receivers", DataSetType.ExpressionRequest)]
		public PersonCollection Receivers
		{
			get { return this.receivers; }
			set { this.receivers = value; }
		}

		#endregion

	}
}
