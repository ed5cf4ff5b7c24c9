using System;
using System.Runtime.Serialization;

using Enterprise;
using Enterprise.Serialization;
using Enterprise.Security.Authentication.Challenges;

namespace Enterprise.Security.Authentication.Answers
{
    /// <summary>Answers a <c>OneTimePasswordChallenge</c>.</summary>
	[DataContract( Name="OneTimePasswordAnswer", Namespace="urn:enterprise:security:authentication:answer" )]
    [DataRoot( "otp" )]
	public class OneTimePasswordAnswer : ChallengeAnswer
	{
        #region Private Attributes
        /// <summary>Stores the Contact.</summary>
        private ChallengeContactMechanism __contact = null;
        /// <summary>Stores the Method.</summary>
        private Enum<ChallengeContactMethod> __method = null;
        /// <summary>Stores the Answer.</summary>
        private String __answer = null;
        #endregion

        #region Public Attributes
        /// <summary>Sets the contact mechanism in use.</summary>
        [DataMember,
         DataProperty( "contact", DataSetType.Answer, DataSetType.Challenge )]
		public ChallengeContactMechanism Contact { get { return __contact; } set { __contact = value; } }
        /// <summary>Sets the method of contact.</summary>
        [DataMember,
         DataAttribute( "method", DataSetType.Answer )]
		public Enum<ChallengeContactMethod> Method { get { return __method; } set { __method = value; } }
        /// <summary>Sets the response to the challenge.</summary>
        [DataMember,
         DataProperty( "answer", DataSetType.Answer, DataSetType.Challenge )]
		public String Answer { get { return __answer; } set { __answer = value; } }
        #endregion

    }
}
