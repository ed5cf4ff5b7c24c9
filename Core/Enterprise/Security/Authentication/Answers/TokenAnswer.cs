using System;
using Enterprise;
using System.Runtime.Serialization;
using Enterprise.Serialization;

namespace Enterprise.Security.Authentication.Answers
{
    /// <summary>Answers a <c>TokenChallenge</c>.</summary>
	[DataContract( Name="TokenAnswer", Namespace="urn:enterprise:security:authentication:answer" )]
    [DataRoot( "token" )]
	public class TokenAnswer : ChallengeAnswer
	{
        #region Private Attributes
        /// <summary>Stores the Skip.</summary>
        private Boolean __skip = false;
        /// <summary>Stores the Answer.</summary>
        private String __answer = null;
        #endregion

        #region Public Attributes
        /// <summary>Sets whether or not the token is being skipped.</summary>
		[DataMember,
         DataAttribute( "skip", DataSetType.Answer )]
		public Boolean Skip { get { return __skip; } set { __skip = value; } }
        /// <summary>Sets the response to the challenge.</summary>
        [DataMember,
         DataText( "answer", DataSetType.Answer )]
		public String Answer { get { return __answer; } set { __answer = value; } }
        #endregion
    }
}
