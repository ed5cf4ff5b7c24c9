/*
 * Abstract base for service enrollments. It holds the opt-in decision, the time of the last
 * change, terms acceptance, the terms type and a uri. Each of these is marked for both
 * DataContract serialization and the attribute-based data mapping. Decision and LastChanged have
 * protected internal setters, so outside this assembly only subclasses can set them, while the
 * other three are freely writable.
 */
using System;
using System.Runtime.Serialization;
using Bank.Online.Terms;
using Enterprise;
using Enterprise.Serialization;

namespace Bank.Online.Enrollment
{
	/// <summary>
	/// Represents the details of an account maintenance service enrollment.
	/// </summary>
	[DataContract( Name = "ServiceEnrollment", Namespace = "urn:bank:online:enrollment" )]
	[DataRoot( "service" )]
	public abstract class ServiceEnrollment
		: IServiceEnrollment
	{
		#region Fields

		Enum<OptInDecision> decision;
		/// <summary>
		/// Nullable, so it stays null when the data gives no change time.
		/// </summary>
		DateTime? lastChanged;
		Boolean agreeToTerms;
		/// <summary>
		/// Nullable, so a missing terms type stays distinct from every defined enum value.
		/// </summary>
		TermsAndConditionsType? termsType;
		String uri;

		#endregion

		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="ServiceEnrollment" /> type.
		/// </summary>
		protected ServiceEnrollment()
		{
		}

		#endregion

		#region Interface: IServiceEnrollment

		[DataMember]
		[DataAttribute( "decision", DataSetType.In )]
		public Enum<OptInDecision> Decision
		{
			get { return decision; }
			protected internal set { decision = value; }
		}

		[DataMember]
		[DataAttribute( "last_changed", DataSetType.In )]
		public DateTime? LastChanged
		{
			get { return lastChanged; }
			protected internal set { lastChanged = value; }
		}


		[DataMember]
		[DataAttribute( "agree_terms", DataSetType.In )]
		public Boolean AgreeToTerms
		{
			get { return agreeToTerms; }
			set { agreeToTerms = value; }
		}

		[DataMember]
		[DataAttribute( "terms", DataSetType.In )]
		public TermsAndConditionsType? TermsType
		{
			get { return termsType; }
			set { termsType = value; }
		}

		[DataMember]
		[DataAttribute( "uri", DataSetType.In )]
		public String Uri
		{
			get { return uri; }
			set { uri = value; }
		}

		#endregion
	}
}
