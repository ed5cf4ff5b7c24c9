/*
 * Challenge that asks the user to set up security questions: how many must be provided and the
 * list of questions on offer, under the questionSetup root.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

using Enterprise.Serialization;

namespace Enterprise.Security.Authentication.Challenges
{
	[DataContract(Name = "SecurityQuestionSetupChallenge", Namespace = "urn:enterprise:security:authentication:challenge")]
	[DataRoot("questionSetup")]
	public class SecurityQuestionSetupChallenge : Challenge
	{
		private int mustProvide;

		private List<AvailableChallengeQuestion> questions;
        [DataMember]
        [DataAttribute("must_provide", DataSetType.Read)]
        public int MustProvide { private get; set; }

        /// <summary>
        /// The list can be read from outside but set only within the class, which is the opposite
        /// of MustProvide.
        /// </summary>
        [DataMember]
        [DataList("question", DataSetType.Read, DataSetType.Ignore)]
        public List<AvailableChallengeQuestion> Questions { get; private set; }
	}
}
