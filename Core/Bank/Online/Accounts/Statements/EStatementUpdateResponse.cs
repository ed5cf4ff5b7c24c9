/*
 * An update response that returns one BankAccount along with the inherited Ack fields; it shares
 * the "response" root with the other responses but declares the contract namespace
 * "urn:bank:online:enrollment".
 */
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using Enterprise.ServiceModel;
using Enterprise.Serialization;

namespace Bank.Online.Accounts.Statements
{
	[DataRoot("response")]
	[DataContract(Name = "EStatementUpdateResponse", Namespace = "urn:bank:online:enrollment")]
	public class EStatementUpdateResponse : Ack
	{
		private BankAccount _account;
		
		[DataProperty("account", DataSetType.Detailed, DataGetType.Text)]
		public BankAccount Account
		{
			get { return this._account; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			set { this._account = value; }
		}

		/// <summary>
		/// Calls NewCorrelationIdentifer once per instance, after the Ack constructor has run.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public EStatementUpdateResponse() : base()
		{
			this.NewCorrelationIdentifer();
		}
	}
}
