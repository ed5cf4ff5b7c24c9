/*
 * Carries a profile under the profile root: a nonce, a missing-information flag and a
 * ProtectedSystemInformation value. The nonce and the flag have protected internal setters, so
 * outside this assembly and its subclasses they are read-only.
 */
using Enterprise.Serialization;
using Bank.Online.Accounts;
using Bank.Online.Security;

namespace Bank.Online.WesternUnion
{
	[DataRootAttribute("profile")]
	public class WesternUnionProfile
	{
		#region Private Members

		private string nonce;
		/// <summary>
		/// A plain bool, so an unset flag reads false.
		/// </summary>
		private bool missingInformation;
		private ProtectedSystemInformation protectedInformation;

		#endregion

		#region Public Members

		[DataProperty("nonce", DataSetType.ExpressionRequest)]
		public string Nonce
		{
			get { return this.nonce; }
			[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1030:UseEventsWhereAppropriate")]
			protected internal set { this.nonce = value; }
		}

		/// <summary>
		/// Detection flag to indicate that information
		/// has been corrupt and the user must follow the contact
		/// us procedure.
		/// </summary>
		[DataAttribute("missing_info", DataSetType.ExpressionRequest)]
		public bool MissingInformation
		{
			get { return this.missingInformation; }
			[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1030:UseEventsWhereAppropriate")]
			protected internal set { this.missingInformation = value; }
		}

		[DataProperty("protected_system", DataSetType.ExpressionRequest)]
		public ProtectedSystemInformation SystemProtection
		{
			get { return this.protectedInformation; }
			// Only internal, narrower than the protected internal setters beside it, so subclasses
			// outside this assembly cannot replace this value.
			internal set { this.protectedInformation = value; }
		}

		#endregion

	}
}
