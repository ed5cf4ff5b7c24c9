/*
 * Data contract for one security question setup entry: a numeric id, the question text and the
 * user's answer. Each is tagged as a read attribute under the questionSetup root, and the class
 * has no base type.
 */
using System.Runtime.Serialization;

using Enterprise.Serialization;

namespace Enterprise.Security.Authentication.Answers
{
	[DataContract(Name = "AvailableQuestionSetup", Namespace = "urn:enterprise:security:authentication:answer")]
    [DataRoot("questionSetup")]
    public class AvailableQuestionSetup
	{
		private long id;
		
        private string question;
		
        private string answer;

        /// <summary>
        /// Every property here has a private getter, so code outside the class can only write these
        /// values.
        /// </summary>
        [DataMember]
        [DataAttribute("id", DataSetType.Read)]
        public long Id { private get; set; }

        [DataMember]
        [DataAttribute("question", DataSetType.Read)]
        public string Question { private get; set; }

        [DataMember]
        [DataAttribute("answer", DataSetType.Read)]
        public string Answer { private get; set; }
    }
}
