using System.Runtime.Serialization;
using Bank.Online.Terms;
using Enterprise;
using Enterprise.Serialization;

namespace Bank.Online.Enrollment
{
	/// <summary>
	/// Represents an enrollment for the electronic statement service.
	/// </summary>
	[DataContract( Name = "EStatementEnrollment", Namespace = "urn:bank:online:enrollment" )]
	[DataRoot("estatement")]
	public class EStatementEnrollment : ServiceEnrollment
	{
		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="EStatementEnrollment" /> type.
		/// </summary>
		public EStatementEnrollment()
		{
		}

		#endregion
	}
}
