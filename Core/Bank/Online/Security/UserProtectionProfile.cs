using System;

namespace Bank.Online.Security
{
	/// <summary>
	/// The data capsule that represents fraud protection settings for the current user.
	/// </summary>
	[global::Enterprise.Serialization.DataRoot("user_protection")]
	[global::System.Runtime.Serialization.DataContract(Namespace = "urn:bank:online:security", Name = "UserProtectionProfile")]
	public class UserProtectionProfile
	{
		/// <summary>
		/// Gets the trust level.
		/// </summary>
		/// <value>The trust level.</value>
		[global::System.Runtime.Serialization.DataMember]
		[global::Enterprise.Serialization.DataProperty("trust", global::Enterprise.Serialization.DataSetType.Create, global::Enterprise.Serialization.DataSetType.None)]
		public global::Enterprise.Enum<SystemTrustLevel> Trust { get; protected internal set; }

		/// <summary>
		/// Trust level was achieved on.
		/// </summary>
		/// <value>The trust achieved.</value>
		[global::System.Runtime.Serialization.DataMember]
		[global::Enterprise.Serialization.DataProperty("trust_achieved", global::Enterprise.Serialization.DataSetType.Create, global::Enterprise.Serialization.DataSetType.None)]
		public DateTime? TrustAchieved { get; protected internal set; }

		/// <summary>
		/// Gets the setting of how often to challenge OOB during transactions.
		/// </summary>
		/// <value>The frequency opt in.</value>
		[global::System.Runtime.Serialization.DataMember]
		[global::Enterprise.Serialization.DataProperty("frequency", global::Enterprise.Serialization.DataSetType.Create, global::Enterprise.Serialization.DataSetType.None)]
		public ChallengeFrequency FrequencyOptIn { get; protected internal set; }

		/// <summary>
		/// Strength of challenges issued by user's choice.
		/// </summary>
		/// <value>The strength opt in.</value>
		[global::System.Runtime.Serialization.DataMember]
		[global::Enterprise.Serialization.DataProperty("strength", global::Enterprise.Serialization.DataSetType.Create, global::Enterprise.Serialization.DataSetType.None)]
		public ChallengeStrength StrengthOptIn { get; protected internal set; }

		/// <summary>
		/// Date entitlement was created on.
		/// </summary>
		/// <value>The created on.</value>
		[global::System.Runtime.Serialization.DataMember]
		[global::Enterprise.Serialization.DataProperty("created_on", global::Enterprise.Serialization.DataSetType.Create, global::Enterprise.Serialization.DataSetType.None)]
		public DateTime? CreatedOn { get; protected internal set; }

		/// <summary>
		/// Date of user's last login.
		/// </summary>
		/// <value>The last logged in.</value>
		[global::System.Runtime.Serialization.DataMember]
		[global::Enterprise.Serialization.DataProperty("last_login", global::Enterprise.Serialization.DataSetType.Create, global::Enterprise.Serialization.DataSetType.None)]
		public DateTime? LastLoggedIn { get; protected internal set; }

		/// <summary>
		/// Authenticator enrollment date.
		/// </summary>
		/// <value>The authenticator enabled.</value>
		[global::System.Runtime.Serialization.DataMember]
		[global::Enterprise.Serialization.DataProperty("authenticator_enabled", global::Enterprise.Serialization.DataSetType.Create, global::Enterprise.Serialization.DataSetType.None)]
		public DateTime? AuthenticatorEnabled { get; protected internal set; }

		/// <summary>
		/// Date user has registered for SMS Tokens on.
		/// </summary>
		/// <value>The SMS token enabled.</value>
		[global::System.Runtime.Serialization.DataMember]
		[global::Enterprise.Serialization.DataProperty("sms_token_enabled", global::Enterprise.Serialization.DataSetType.Create, global::Enterprise.Serialization.DataSetType.None)]
		public DateTime? SmsTokenEnabled { get; protected internal set; }

		/// <summary>
		/// Date user has registered for email activation codes on.
		/// </summary>
		/// <value>The email tokens enabled.</value>
		[global::System.Runtime.Serialization.DataMember]
		[global::Enterprise.Serialization.DataProperty("email_tokens_enabled", global::Enterprise.Serialization.DataSetType.Create, global::Enterprise.Serialization.DataSetType.None)]
		public DateTime? EmailTokensEnabled { get; protected internal set; }

		/// <summary>
		/// Transaction protection parameters for Western Union transactions.
		/// </summary>
		/// <value>The western union protection.</value>
		[global::System.Runtime.Serialization.DataMember]
		[global::Enterprise.Serialization.DataProperty("western_union", global::Enterprise.Serialization.DataSetType.Create, global::Enterprise.Serialization.DataSetType.None)]
		public TransactionProtectionProfile WesternUnion { get; protected internal set; }

		/// <summary>
		/// Transaction protection parameters for bill payments.
		/// </summary>
		/// <value>The bill payment protection.</value>
		[global::System.Runtime.Serialization.DataMember]
		[global::Enterprise.Serialization.DataProperty("bill_payments", global::Enterprise.Serialization.DataSetType.Create, global::Enterprise.Serialization.DataSetType.None)]
		public TransactionProtectionProfile BillPayments { get; protected internal set; }

		/// <summary>
		/// Transaction protection parameters for remote deposits.
		/// </summary>
		/// <value>The remote deposit protection.</value>
		[global::System.Runtime.Serialization.DataMember]
		[global::Enterprise.Serialization.DataProperty("remote_deposits", global::Enterprise.Serialization.DataSetType.Create, global::Enterprise.Serialization.DataSetType.None)]
		public TransactionProtectionProfile RemoteDeposits { get; protected internal set; }

		/// <summary>
		/// Transaction protection parameters for card management changes.
		/// </summary>
		/// <value>The card management protection.</value>
		[global::System.Runtime.Serialization.DataMember]
		[global::Enterprise.Serialization.DataProperty("card_management", global::Enterprise.Serialization.DataSetType.Create, global::Enterprise.Serialization.DataSetType.None)]
		public TransactionProtectionProfile CardManagement { get; protected internal set; }

		/// <summary>
		/// Gets a value indicating whether this user has an authenticator registered.
		/// </summary>
		/// <value><c>true</c> if this instance has authenticator; otherwise, <c>false</c>.</value>
		public bool HasAuthenticator
		{
			// Whether the enrollment date has a value is the only test. Its value is never
			// compared to anything, so a past date still counts as registered. This is the same
			// test IsBlocking uses.
			get
			 { return this.AuthenticatorEnabled.HasValue; }
		}

		/// <summary>
		/// Gets a value indicating whether this user always requires OOB challenge validation.
		/// </summary>
		/// <value><c>true</c> if system is forcing the user to OOB transaction validation; otherwise, <c>false</c>.</value>
		public bool AlwaysIssueChallenge
		{
			// Only the High trust level forces a challenge. The user's FrequencyOptIn and
			// StrengthOptIn are ignored, so user preferences cannot turn this off. Keep this in
			// step with WeakChallengesPermited, which relies on the same High comparison to stay
			// mutually exclusive.
			get
			 { return this.Trust==SystemTrustLevel.High; }
		}

		/// <summary>
		/// Gets a value indicating whether this user does not require OOB challenge validation with each transaction.
		/// </summary>
		/// <value><c>true</c> if weaker challenges is permited; otherwise, <c>false</c>.</value>
		public bool WeakChallengesPermited
		{
			// Both conditions must hold. The user's strength opt-in must be Low or Any, and High
			// trust overrides that opt-in. Because High trust is excluded here and required by
			// AlwaysIssueChallenge, the two properties are never true at the same time. For
			// example, StrengthOptIn Any with Trust High yields false. FrequencyOptIn plays no
			// part in this result.
			get
			 { return (this.StrengthOptIn==ChallengeStrength.Low||this.StrengthOptIn==ChallengeStrength.Any)&&this.Trust!=SystemTrustLevel.High; }
		}

		/// <summary>
		/// Gets a value indicating whether this user account is currently waiting for the 24 hour period previous to beginning to trust the current device.
		/// </summary>
		/// <value><c>true</c> if this user waiting; otherwise, <c>false</c>.</value>
		public bool IsWaiting
		{
			// Only the Pending trust level counts as waiting. The 24 hour period described above
			// is not checked against TrustAchieved or any clock here, so it is the trust level
			// alone that ends the wait.
			get
			 { return this.Trust==SystemTrustLevel.Pending; }
		}

		/// <summary>
		/// Gets a value indicating whether this user is not allowed to login, because of login attempt staturaion, or due to a lack of transaction validation strategy.
		/// </summary>
		/// <value><c>true</c> if this user is blocked; otherwise, <c>false</c>.</value>
		public bool IsBlocking
		{
			// Blocking depends only on the authenticator enrollment date and the trust level. A
			// user with no authenticator date is blocked at every trust level except Unknown, so
			// Unknown trust never blocks, even without an authenticator. SMS and email token dates
			// are not consulted here, so enrolling in those alone does not clear this flag. If you
			// add another validation strategy, this expression must change with it, or such users
			// stay blocked.
			get
			 { return (!this.AuthenticatorEnabled.HasValue&&this.Trust!=SystemTrustLevel.Unknown); }
		}
	}
}
