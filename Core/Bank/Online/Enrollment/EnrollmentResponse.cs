using System.Runtime.Serialization;
using Enterprise.Serialization;
using Enterprise.ServiceModel;

namespace Bank.Online.Enrollment
{
	/// <summary>
	/// Represents the response from an enrollment request.
	/// </summary>
	[DataContract( Name = "EnrollmentResponse", Namespace = "urn:bank:online:enrollment" )]
	[DataRoot( "response" )]
    public class EnrollmentResponse : Ack
	{
		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="EnrollmentResponse" /> type.
		/// </summary>
		public EnrollmentResponse()
        {
		}

		#endregion
	}
}
