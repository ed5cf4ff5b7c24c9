/*
 * Challenge that carries one security question's text under the question root.
 */
using System.Runtime.Serialization;

using Enterprise.Serialization;

namespace Enterprise.Security.Authentication.Challenges
{
	[DataContract(Name = "SecurityQuestionChallenge", Namespace = "urn:enterprise:security:authentication:challenge")]
	[DataRoot("question")]
	public class SecurityQuestionChallenge : Challenge
	{
		string question;
        /// <summary>
        /// The question is mapped with DataText rather than DataAttribute, and it can be written
        /// from outside but read only within the class.
        /// </summary>
        [DataMember]
        [DataText("question", DataSetType.Read)]
        public string Question { set; private get; }
	}
}
