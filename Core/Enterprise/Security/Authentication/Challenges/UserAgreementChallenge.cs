/*
 * Challenge that presents a user agreement by its uri, title and summary, all data properties
 * under the agreement root.
 */
using System.Runtime.Serialization;

using Enterprise.Serialization;

namespace Enterprise.Security.Authentication.Challenges
{
	[DataContract(Name = "UserAgreementChallenge", Namespace = "urn:enterprise:security:authentication:challenge")]
	[DataRoot("agreement")]
	public class UserAgreementChallenge : Challenge
	{
		private string uri;

		private string title;

		private string summary;

        /// <summary>
        /// The uri is kept as a string, and nothing here checks that it is well formed.
        /// </summary>
        [DataMember]
        [DataProperty("uri", DataSetType.Read, DataSetType.Ignore)]
        public string Uri { private get; set; }

        /// <summary>
        /// Each getter is private, so these values can be set but not read outside the class.
        /// </summary>
        [DataMember]
        [DataProperty("title", DataSetType.Read, DataSetType.Ignore)]
        public string Title { private get; set; }

        [DataMember]
        [DataProperty("summary", DataSetType.Read, DataSetType.Ignore)]
        public string Summary { private get; set; }
    }
}
