/*
 * Response model that gathers a user's profile, debit card, e-statement and credit score settings,
 * accounts, debit cards and ads into one object derived from Ack. Every property carries two
 * mappings: WCF's DataMember under the urn:bank:online contract, and the Enterprise DataProperty
 * name with its data set types. All setters except UserAds are protected internal, so only this
 * assembly or subclasses can fill them.
 */
using System.Runtime.Serialization;

namespace Bank.Online
{
	using Bank.Online.CreditScore;
	using Bank.Online.DebitCards;
	using Bank.Online.Security;
	using Bank.Online.Accounts;
	using Bank.Online.Accounts.Statements;
	using Bank.Online.Marketing;
	using Enterprise.Serialization;
	using Enterprise.ServiceModel;
	using Enterprise.Security;

	/// <summary>
	/// The Enterprise root name and the WCF contract name are set separately, so renaming one
	/// leaves the other unchanged.
	/// </summary>
	[DataRoot("response")]
	[System.Runtime.Serialization.DataContract(Name = "OnlineSummaryResponse", Namespace = "urn:bank:online")]
	public class OnlineSummaryResponse : Ack
	{
		[DataMember, DataProperty("user_profile", DataSetType.All, DataSetType.Response)]
		public UserProfile UserProfile { protected internal set; get; }

		[DataMember, DataProperty("card_management_profile", DataSetType.All, DataSetType.Response)]
		public DebitCardManagementProfile CardManagementProfile { protected internal set; get; }

		[DataMember, DataProperty("estatements_enrollment", DataSetType.All, DataSetType.Response)]
		public EStatementEnrollmentProfile EStatementsProfile { protected internal set; get; }

		[DataMember, DataProperty("credit_score_profile", DataSetType.All, DataSetType.Response)]
		public CreditScoreManagementProfile CreditScoreProfile { protected internal set; get; }

		[DataMember, DataProperty("accounts", DataSetType.All, DataSetType.Response)]
		public BankAccountCollection Accounts { protected internal set; get; }

		[DataMember, DataProperty("debit_cards", DataSetType.All, DataSetType.Response)]
		public DebitCardCollection DebitCards { protected internal set; get; }

		[DataMember, DataProperty("ads", DataSetType.All, DataSetType.Response)]
		public AdvertisementCollection Ads { protected internal set; get; }
		
		/// <summary>
		/// Unlike the other properties, this setter is public, so code outside the assembly can
		/// assign targeted ads.
		/// </summary>
		[DataMember, DataProperty("user_ads", DataSetType.All, DataSetType.Response)]
		public TargetedAdvertisementCollection UserAds { set; get; }
	}
}
