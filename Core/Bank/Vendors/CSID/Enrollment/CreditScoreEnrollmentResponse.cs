/*
 * Response to a credit score enrollment request, built on ProtectedSystemResponse. Only Nonce also
 * has DataMember, so it is the only member of this class that the WCF data contract serializes;
 * the other values travel only through the Enterprise mappings.
 */
using System.Runtime.Serialization;

namespace Bank.Vendors.CSID.Enrollment
{
	using Online.Security;
	using Online.Enrollment;
	using Enterprise.Serialization;

	[DataRoot("response")]
	[DataContract(Name = "CreditScoreEnrollmentResponse", Namespace = "urn:bank:online:creditscore")]
	public class CreditScoreEnrollmentResponse : ProtectedSystemResponse
	{
		[DataMember, DataAttribute("nonce", DataSetType.All)]	
		public string Nonce { get; set; }

		/// <summary>
		/// Nullable, so null (not reported) is kept apart from false.
		/// </summary>
		[DataAttribute("invalid_ssn", DataSetType.All)]
		public bool? InvalidLast4Ssn { get; set; }
		
		/// <summary>
		/// Non-nullable, so it reads false whenever it was never set.
		/// </summary>
		[DataAttribute("is_locked", DataSetType.All)]
		public bool IsLocked { get; set; }

		[DataProperty("enrollment", DataSetType.All, DataSetType.Response)]
		public CreditScoreEnrollment Enrollment { get; set; }

		[DataAttribute("code", DataSetType.All)]
		public string Code { get; set; }
	}
}
