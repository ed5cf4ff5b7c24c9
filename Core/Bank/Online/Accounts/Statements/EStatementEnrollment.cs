/*
 * Gives ServiceEnrollment an e-statement data contract and root name without adding any members,
 * so it behaves just like its base.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using Enterprise.Serialization;
using Bank.Online.Enrollment;

namespace Bank.Online.Accounts.Statements
{
	[DataRoot("estatement")]
	[DataContract(Name = "EStatementEnrollment", Namespace = "urn:bank:online:enrollment")]
	public class EStatementEnrollment : ServiceEnrollment
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public EStatementEnrollment() : base() {}
	}
}
