/*
 * Data-contract enums in the urn:enterprise:security:authentication:challenge namespace that name
 * how a challenge is delivered and to what kind of contact.
 */
using System.Runtime.Serialization;

namespace Enterprise.Security.Authentication.Challenges
	{
    /// <summary>
    /// MechanismDefault is 0, so an unset value reads as MechanismDefault.
    /// </summary>
    [DataContract(Name="ChallengeContactMethod", Namespace="urn:enterprise:security:authentication:challenge")]
    public enum ChallengeContactMethod
		{
        [EnumMember]
		MechanismDefault = 0,
        
        [EnumMember]
		TextMessage = 1,
        
        [EnumMember]
		RichTextMessage = 2,

        [EnumMember]
		VoiceMessage = 3,
		}


    /// <summary>
    /// EmailAddress is 0, the default for an unset value.
    /// </summary>
    [DataContract(Name="ChallengeContactType", Namespace="urn:enterprise:security:authentication:challenge")]
	public enum ChallengeContactType
		{
		[EnumMember]
		EmailAddress = 0,
		
		[EnumMember]
		PhoneNumber = 1,
		
		[EnumMember]
		MobilePhone = 2,
		
		[EnumMember]
		PhysicalAddress = 3
		}
	}
