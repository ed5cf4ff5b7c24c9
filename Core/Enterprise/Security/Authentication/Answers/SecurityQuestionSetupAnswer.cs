using System.Collections.Generic;
using System.Runtime.Serialization;

using Enterprise.Serialization;
using Enterprise.Security.Authentication.Challenges;

namespace Enterprise.Security.Authentication.Answers
{
    /// <summary>Answers a <c>SecurityQuestionSetupChallenge</c>.</summary>
    /// <remarks>All of the security questions from the challenge must be answered.</remarks>
    [ DataContract( Namespace = "urn:enterprise:security:authentication:answer" ),
      DataRoot( "questionSetup" ) ]
    public class SecurityQuestionSetupAnswer : ChallengeAnswer
    {
        #region Private Attributes
        /// <summary>Stores the Questions.</summary>
        private List<AvailableQuestionSetup> __questions = null;
        #endregion

        #region Constructors
        /// <summary>Constructs the object.</summary>
        public SecurityQuestionSetupAnswer()
        {
        }
        #endregion

        #region Public Attributes
        /// <summary>Gets the questions the user must answer.</summary>
        [ DataMember,
          DataList( "question", DataSetType.Answer, DataSetType.Challenge ) ]
        public List<AvailableQuestionSetup> Questions { private set { __questions = value; } get { return __questions ?? ( __questions = new List<AvailableQuestionSetup>() ); } }
        #endregion
    }
}
