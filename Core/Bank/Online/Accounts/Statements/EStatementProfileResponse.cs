/*
 * An Ack that returns an e-statement enrollment profile together with a nonce. Its constructor
 * gives each new response a fresh correlation identifier through the inherited
 * NewCorrelationIdentifer.
 */
using System.Runtime.CompilerServices;
using Enterprise.ServiceModel;
using Enterprise.Serialization;

namespace Bank.Online.Accounts.Statements
{
	[DataRoot("response")]
	public class EStatementProfileResponse : Ack
	{
		/// <summary>
		/// This nonce is stored apart from Profile.Nonce, and nothing here keeps the two values
		/// equal.
		/// </summary>
		private string _nonce;

		[DataProperty("nonce", DataSetType.SelfClosed, DataGetType.Text)]
		public string Nonce
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return this._nonce; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			protected internal set { this._nonce = value; }
		}
		
		/// <summary>
		/// Null until code in the assembly or a subclass assigns a profile.
		/// </summary>
		private EStatementEnrollmentProfile _profile;
		
		[DataProperty("profile", DataSetType.Detailed, DataGetType.Text)]
		public EStatementEnrollmentProfile Profile
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return this._profile; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			protected internal set { this._profile = value; }
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public EStatementProfileResponse() : base()
		{
			this.NewCorrelationIdentifer();
		}
	}
}
