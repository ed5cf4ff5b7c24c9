using System;
using System.Runtime.Serialization;

using Enterprise;
using Enterprise.Serialization;

namespace Enterprise.Security.Authentication.Answers
{
    /// <summary>Answers a <c>UserAgreementChallenge</c>.</summary>
    [ DataContract( Namespace = "urn:enterprise:security:authentication:answer" ),
      DataRoot( "agreement" ) ]
    public class UserAgreementAnswer : ChallengeAnswer
    {
        #region Private Attributes
        /// <summary>Stores the Decision.</summary>
        private Enum<UserAgreementDecision> __decision = null;
        #endregion

        #region Public Attributes
        /// <summary>Sets the decision made by the user about the user agreement.</summary>
        [ DataMember,
          DataAttribute( "decision", DataSetType.Answer ) ]
        public Enum<UserAgreementDecision> Decision { get { return __decision; } set { __decision = value; } }
        #endregion
    }
}
