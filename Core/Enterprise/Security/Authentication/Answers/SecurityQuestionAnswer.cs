using System;
using System.Runtime.Serialization;
using Enterprise.Serialization;

namespace Enterprise.Security.Authentication.Answers
{
    /// <summary>Answers a <c>SecurityQuestionChallenge</c>.</summary>
	[DataContract( Name="SecurityQuestionAnswer", Namespace="urn:enterprise:security:authentication:answer" )]
    [DataRoot( "question" )]
	public class SecurityQuestionAnswer : ChallengeAnswer
	{
        #region Private Attributes
        /// <summary>Stores the Answer.</summary>
        private String __answer = null;
        #endregion

        #region Public Attributes
        /// <summary>Sets the response to the challenge.</summary>
        [DataMember,
         DataText( "answer", DataSetType.Answer )]
		public String Answer { get { return __answer; } set { __answer = value; } }
        #endregion
    }
}
