/*
 * An Ack that returns a PaperlessEnrollmentProfile. Its constructor assigns a fresh correlation
 * identifier through the inherited NewCorrelationIdentifer, and Profile stays null until code in
 * the assembly or a subclass sets it.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using Enterprise.ServiceModel;
using Enterprise.Serialization;

namespace Bank.Online.Accounts.Statements
{
	[DataRoot("response")]
	[DataContract(Name = "PaperlessEnrollmentResponse", Namespace = "urn:bank:online:enrollment")]
	public class PaperlessEnrollmentResponse : Ack
	{
		private PaperlessEnrollmentProfile _profile;
		
		[DataProperty("profile", DataSetType.Detailed, DataGetType.Text)]
		public PaperlessEnrollmentProfile Profile
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return this._profile; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			protected internal set { this._profile = value; }
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public PaperlessEnrollmentResponse() : base()
		{
			this.NewCorrelationIdentifer();
		}
	}
}
