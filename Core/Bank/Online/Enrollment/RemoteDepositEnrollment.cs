using System.Runtime.Serialization;
using Bank.Online.Terms;
using Enterprise;
using Enterprise.Serialization;

namespace Bank.Online.Enrollment
{
	/// <summary>
	/// Represents an enrollment for the remote deposit service.
	/// </summary>
	[DataContract( Name = "RemoteDepositEnrollment", Namespace = "urn:bank:online:enrollment" )]
	[DataRoot("remote_deposit")]
	public class RemoteDepositEnrollment : ServiceEnrollment
	{
		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="RemoteDepositEnrollment" /> type.
		/// </summary>
		public RemoteDepositEnrollment()
		{
		}

		#endregion
	}
}
