/*
 * Open-ended challenge that holds a content type, a string-to-string content map and instructions
 * under the open root.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

using Enterprise.Serialization;

namespace Enterprise.Security.Authentication.Challenges
{
	[DataContract(Name = "OpenChallenge", Namespace = "urn:enterprise:security:authentication:challenge")]
	[DataRoot("open")]
	public class OpenChallenge : Challenge
	{
		private string contentType;

		private Dictionary<string, string> content;

		private string instructions;

        /// <summary>
        /// The property is mapped to the key type, not contentType.
        /// </summary>
        [DataMember]
        [DataAttribute("type", DataSetType.Read)]
        public string ContentType { private get; set; }

        /// <summary>
        /// The map is null until assigned, because no dictionary is created here.
        /// </summary>
        [DataMember]
        [DataProperty("content", DataSetType.Read, DataSetType.Ignore)]
        public Dictionary<string, string> Content { private get; set; }

        [DataMember]
        [DataProperty("instructions", DataSetType.Read, DataSetType.Ignore)]
        public string Instructions { private get; set; }
    }
}
