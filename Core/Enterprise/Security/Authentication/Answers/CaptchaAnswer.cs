/*
 * Challenge answer for a captcha that holds the challenge and the typed answer as data properties
 * under the captcha root.
 */
using System.Runtime.Serialization;

using Enterprise.Serialization;

namespace Enterprise.Security.Authentication.Answers
{
    [DataContract(Name = "CaptchaAnswer", Namespace = "urn:enterprise:security:authentication:answer")]
    [DataRoot("captcha")]
	public class CaptchaAnswer : ChallengeAnswer
	{
		string challenge;

		string answer;

        /// <summary>
        /// The value is write-only from outside the class, because the getter is private.
        /// </summary>
        [DataMember]
        [DataProperty("challenge", DataSetType.Read, DataSetType.Ignore)]
        public string Challenge { private get; set; }

        [DataMember]
        [DataProperty("answer", DataSetType.Read, DataSetType.Ignore)]
        public string Answer { private get; set; }
    }
}
