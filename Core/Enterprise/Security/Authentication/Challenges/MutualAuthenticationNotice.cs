/*
 * Challenge notice for mutual authentication that carries a resource and a message, both data
 * properties under the mutual root.
 */
using System.Runtime.Serialization;

using Enterprise.Serialization;

namespace Enterprise.Security.Authentication.Challenges
{
    [DataContract(Name = "MutualAuthenticationNotice", Namespace = "urn:enterprise:security:authentication:challenge")]
	[DataRoot("mutual")]
	public class MutualAuthenticationNotice : Challenge
	{
		string resource;
		
		string message;

        /// <summary>
        /// Values are set by callers or the serializer, and the private getter keeps them
        /// unreadable outside the class.
        /// </summary>
        [DataMember]
        [DataProperty("resource", DataSetType.Read, DataSetType.Ignore)]
        public string Resource { private get; set; }

        [DataMember]
        [DataProperty("message", DataSetType.Read, DataSetType.Ignore)]
        public string Message { private get; set; }
	}
}
