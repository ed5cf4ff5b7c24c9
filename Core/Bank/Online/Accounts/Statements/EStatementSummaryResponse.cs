/*
 * A summary response that pairs one EStatementEnrollmentProfile with a BankAccountCollection and
 * is built like the search response: it derives from Ack, uses the "response" root and has a
 * constructor that calls NewCorrelationIdentifer.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using Enterprise.ServiceModel;
using Enterprise.Serialization;

namespace Bank.Online.Accounts.Statements
{
	[DataRoot("response")]
	[DataContract(Name = "EStatementSummaryResponse", Namespace = "urn:bank:products:accounts:statements")]
	public class EStatementSummaryResponse : Ack
	{
		private EStatementEnrollmentProfile _profile;
		
		/// <summary>
		/// Both properties carry DataMember as well as DataProperty, so a DataContractSerializer
		/// writes them too, not only the Enterprise serializer under the "enrollment" and
		/// "accounts" names.
		/// </summary>
		[DataMember, DataProperty("enrollment", DataSetType.Detailed, DataGetType.Text)]
		public EStatementEnrollmentProfile EStatementsProfile
		{
			get { return this._profile; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			set { this._profile = value; }
		}
		
		private BankAccountCollection _accounts;
		
		[DataMember, DataProperty("accounts", DataSetType.Detailed, DataGetType.Text)]
		public BankAccountCollection Accounts
		{
			get { return this._accounts; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			set { this._accounts = value; }
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public EStatementSummaryResponse() : base()
		{
			this.NewCorrelationIdentifer();
		}
	}
}
