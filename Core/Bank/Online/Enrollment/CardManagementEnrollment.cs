using System.Runtime.Serialization;
using Bank.Online.Terms;
using Enterprise;
using Enterprise.Serialization;

namespace Bank.Online.Enrollment
{
	/// <summary>
	/// Represents an enrollment for the card management service.
	/// </summary>
	[DataContract( Name = "CardManagementEnrollment", Namespace = "urn:bank:online:enrollment" )]
	[DataRoot("card_management")]
	public class CardManagementEnrollment : ServiceEnrollment
	{
		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="CardManagementEnrollment" /> type.
		/// </summary>
		public CardManagementEnrollment()
		{
		}

		#endregion
	}
}
