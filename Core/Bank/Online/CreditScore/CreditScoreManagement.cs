/*
 * Holds credit score management state: a nonce, eligibility and early-access flags, an enrollment
 * and two security objects from other namespaces. It is a plain data holder with no logic. Values
 * reach it through setters of differing reach, from public down to internal.
 */
#region Using Directives

using System.Runtime.CompilerServices;

using Enterprise.Serialization;

using Bank.Online.Enrollment;
using Bank.Online.Security;

#endregion

namespace Bank.Online.CreditScore
{
	#region CreditScoreManagementProfile

	[DataRoot( "profile" )]
	public class CreditScoreManagementProfile
	{
		#region Fields

		private string nonce;

		private bool isEligible;
		private bool earlyAccessBlocked;

		private CreditScoreEnrollment enrollment;
		private ProtectedSystemInformation systemProtection;
		private TransactionProtectionProfile protectionProfile;

		#endregion

		#region Constructors

		[MethodImpl( MethodImplOptions.NoInlining )]
		public CreditScoreManagementProfile()
		{}

		#endregion

		#region Properties

		[DataProperty( "nonce", DataSetType.Short, DataSetType.None )]
		public string Nonce
		{ get { return nonce; } [MethodImpl( MethodImplOptions.NoInlining )]
			protected internal set { nonce = value; } }

		[DataAttribute( "is_eligible", DataSetType.Short )]
		public bool IsEligible
		{ get { return isEligible; } [MethodImpl( MethodImplOptions.NoInlining )]
			protected internal set { isEligible = value; } }

		/// <summary>
		/// The only public setter in the class. The others are protected internal or internal.
		/// </summary>
		[DataAttribute( "early_access_blocked", DataSetType.Short )]
		public bool EarlyAccessBlocked
		{ get { return earlyAccessBlocked; } [MethodImpl( MethodImplOptions.NoInlining )]
			set { earlyAccessBlocked = value; } }

		[DataProperty( "enrollment", DataSetType.Short, DataSetType.None )]
		public CreditScoreEnrollment Enrollment
		{ get { return enrollment; } [MethodImpl( MethodImplOptions.NoInlining )]
			protected internal set { enrollment = value; } }

		/// <summary>
		/// The setter is internal rather than protected internal, so a subclass outside this
		/// assembly cannot assign it.
		/// </summary>
		[DataProperty( "protected_system", DataSetType.Short, DataSetType.None )]
		public ProtectedSystemInformation SystemProtection
		{ get { return systemProtection; } [MethodImpl( MethodImplOptions.NoInlining )]
			internal set { systemProtection = value; } }

		/// <summary>
		/// Carries no serialization attribute, unlike every other property here, so the
		/// attribute-driven mapping has nothing naming it. It is reachable only through its getter
		/// and an internal setter.
		/// </summary>
		public TransactionProtectionProfile Protection
		{ get { return protectionProfile; } [MethodImpl( MethodImplOptions.NoInlining )]
			internal set { protectionProfile = value; } }

		#endregion
	}
	#endregion
}
