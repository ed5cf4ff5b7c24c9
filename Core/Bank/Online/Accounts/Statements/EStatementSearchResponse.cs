/*
 * A search response that carries one BankAccount and the EStatementCollection of statements found
 * for it, on top of the fields inherited from Ack; each time the constructor runs it calls the
 * inherited NewCorrelationIdentifer.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using Enterprise.ServiceModel;
using Enterprise.Serialization;

namespace Bank.Online.Accounts.Statements
{
	[DataRoot("response")]
	[DataContract(Name = "EStatementSearchResponse", Namespace = "urn:bank:products:accounts:statements")]
	public class EStatementSearchResponse : Ack
	{
		private BankAccount _account;
		
		[DataProperty("account", DataSetType.Detailed, DataGetType.Text)]
		public BankAccount Account
		{
			get { return this._account; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			set { this._account = value; }
		}
		
		private EStatementCollection _results;
		
		[DataProperty("results", DataSetType.Detailed, DataGetType.Text)]
		public EStatementCollection Results
		{
			get { return this._results; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			set { this._results = value; }
		}

		/// <summary>
		/// NewCorrelationIdentifer runs after the base Ack constructor, so every new response
		/// invokes it exactly once.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public EStatementSearchResponse() : base()
		{
			this.NewCorrelationIdentifer();
		}
	}
}
