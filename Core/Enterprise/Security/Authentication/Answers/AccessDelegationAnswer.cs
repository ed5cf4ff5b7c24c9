/*
 * Data contract for a challenge answer that carries one user agreement decision under the
 * access_delegation root.
 */
using System.Runtime.Serialization;
using Enterprise.Serialization;

namespace Enterprise.Security.Authentication.Answers
{
	[DataContract(Name = "AccessDelegationAnswer", Namespace = "urn:enterprise:security:authentication:answer")]
    [DataRoot("access_delegation")]
    public class AccessDelegationAnswer : ChallengeAnswer
	{
		private Enum<UserAgreementDecision> decision;

        /// <summary>
        /// Callers can assign the decision but cannot read it back, because the getter is private.
        /// </summary>
        [DataMember]
        [DataAttribute("decision", DataSetType.Read)]
        public Enum<UserAgreementDecision> Decision { private get; set; }
    }
}
