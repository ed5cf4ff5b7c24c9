using System;
using System.Runtime.Serialization;
using Bank.Online.Terms;
using Enterprise;
using Enterprise.Serialization;

namespace Bank.Online.Enrollment
{
	/// <summary>
	/// Represents an enrollment for the credit score service.
	/// </summary>
	[DataContract( Name = "CreditScoreEnrollment", Namespace = "urn:bank:online:creditscore" )]
	[DataRoot("credit_score")]
	public class CreditScoreEnrollment : ServiceEnrollment
	{
		#region Fields

		/// <summary>
		/// These fields have no DataMember, so DataContractSerializer skips them and only the
		/// DataAttribute mapping carries them.
		/// </summary>
		DateTime? enrollmentUtc;
		Boolean isLocked;

		#endregion

		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="CreditScoreEnrollment" /> type.
		/// </summary>
		public CreditScoreEnrollment()
		{
		}

		#endregion

		#region Properties

		public Boolean IsEnrolled
		{
			get;
		}

		/// <summary>
		/// Null means no enrollment date was supplied.
		/// </summary>
		[DataAttribute( "enrollment_date", DataSetType.In )]
		public DateTime? EnrollmentUtc
		{
			get { return enrollmentUtc; }
			set { enrollmentUtc = value; }
		}

		[DataAttribute( "is_locked", DataSetType.In )]
		public Boolean IsLocked
		{
			get { return isLocked; }
			set { isLocked = value; }
		}

		#endregion
	}
}
