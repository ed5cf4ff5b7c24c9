/*
 * Data-contract enums in the urn:enterprise:security:authentication namespace for authentication
 * outcomes, expiration targets, message severities and user-agreement decisions.
 * AuthenticationResult numbers its values in blocks (0 to 3, then the 100s, 150s, 200s, 300s,
 * 500s, 900s and 1000), with gaps left inside each block. DataContractSerializer writes these
 * enums by member name, so renaming a member changes their serialized form.
 */
using System.Runtime.Serialization;

namespace Enterprise.Security.Authentication
{
	///
	/// <summary>
	/// Represents possible results of an authentication request.
	/// </summary>
	///
	[DataContract(Name="AuthenticationResult",Namespace="urn:enterprise:security:authentication")]
	public enum AuthenticationResult
	    {
		/// <summary>
		/// The only negative result; it sits outside the numbered blocks.
		/// </summary>
		[EnumMember]
		UnknownException = -1,


		/// <summary>
		/// Zero, so a default-initialized result reads as Authenticated.
		/// </summary>
		[EnumMember]
		Authenticated = 0,


		[EnumMember]
		Challenge = 1,


		[EnumMember]
		PasswordRecovery = 2,


		[EnumMember]
		MustAuthenticate = 3,


		[EnumMember]
		InvalidCredentials = 100,


		[EnumMember]
		AccountLockedOut = 101,


		[EnumMember]
		AccountDisabled = 102,


		[EnumMember]
		AccountExpired = 103,


		[EnumMember]
		UnsupportedVersion = 104,


		[EnumMember]
		RegionBlocked = 105,		
		
		
		[EnumMember]
		MustChangePassword = 150,


		[EnumMember]
		PasswordExpired = 151,
		
		
		[EnumMember]
		CredentialsDoNotMeetRequirements = 152,


		[EnumMember]
		CannotChangePassword = 153,
		
		
		[EnumMember]
		PasswordRecoveryExpired = 154,
		
		
		[EnumMember]
		PasswordRecoveryNotEligible = 155,
		
		
		[EnumMember]
		CannotIssueChallenge = 200,


		[EnumMember]
		ChallengeExpired = 201,
		
		
		[EnumMember]
		InvalidChallengeAnswer = 202,


		[EnumMember]
		InvalidSequenceToken = 300,


		[EnumMember]
		SequenceExpired = 301,


		[EnumMember]
		SequenceNotEligible = 302,


		[EnumMember]
		SequenceIncomplete = 303,


		[EnumMember]
		InvalidApiCredentials = 500,


		[EnumMember]
		InvalidApiParameters = 501,


		[EnumMember]
		InvalidApiToken = 502,


		[EnumMember]
		AccessDelegationDenied = 503,


		[EnumMember]
		UnsupportedSignatureMethod = 504,


		[EnumMember]
		AuthenticationDomainDisabled = 900,


		[EnumMember]
		ImpersonationDisabled = 901,
		
		
		[EnumMember]
		BlockedWhileImpersonated = 902,


		[EnumMember]
		BiometricProfileInvalid = 1000
		}
	

    /// <summary>
    /// Password is 0, so it is also the default target.
    /// </summary>
    [DataContract(Name="ExpirationTarget",Namespace="urn:enterprise:security:authentication")]
    public enum ExpirationTarget
        {
        [EnumMember]
        Password = 0,
        
        [EnumMember]
        Account = 1,
        
        [EnumMember]
        Session = 2,
        
        [EnumMember]
        Device = 3,
        
        [EnumMember]
        Application = 4
        }


    /// <summary>
    /// Severities rise in order from Informational 0 to Critical 3.
    /// </summary>
    [DataContract(Name="MessageSeverity",Namespace="urn:enterprise:security:authentication")]
	public enum MessageSeverity
		{
		[EnumMember]
		Informational = 0,
		
		[EnumMember]
		Warning = 1,
		
		[EnumMember]
		Error = 2,
		
		[EnumMember]
		Critical = 3
		}

	
    /// <summary>
    /// Decline is -1 and Accept is 1 around Undecided 0, so a default value means no decision.
    /// </summary>
    [DataContract(Name="UserAgreementDecision", Namespace = "urn:enterprise:security:authentication")]
	public enum UserAgreementDecision
		{
        [EnumMember]
		Decline = -1,


        [EnumMember]
		Undecided = 0,


        [EnumMember]
		Accept = 1
		}
}
