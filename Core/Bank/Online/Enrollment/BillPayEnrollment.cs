using System.Runtime.Serialization;
using Bank.Online.Terms;
using Enterprise;
using Enterprise.Serialization;

namespace Bank.Online.Enrollment
{
	/// <summary>
	/// Represents an enrollment for the bill pay service.
	/// </summary>
	[DataContract( Name = "BillPayEnrollment", Namespace = "urn:bank:online:enrollment" )]
	[DataRoot("bill_pay")]
	public class BillPayEnrollment : ServiceEnrollment
	{
		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="BillPayEnrollment" /> type.
		/// </summary>
		public BillPayEnrollment()
		{
		}

		#endregion
	}
}
