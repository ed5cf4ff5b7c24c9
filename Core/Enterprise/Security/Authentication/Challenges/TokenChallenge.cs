/*
 * Token challenge with optional skip and data-signature flags and a list of token sources, under
 * the token root.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

using Enterprise.Serialization;

namespace Enterprise.Security.Authentication.Challenges
{
	[DataContract(Name = "TokenChallenge", Namespace = "urn:enterprise:security:authentication:challenge")]
	[DataRoot("token")]
	public class TokenChallenge : Challenge
	{
		private bool? allowSkip;

		private bool? allowDataSignature;

		private List<TokenSource> sources;

        /// <summary>
        /// The flag is nullable, so null, meaning not given, stays distinct from an explicit false.
        /// </summary>
        [DataMember]
        [DataAttribute("allow_skip", DataSetType.Read)]
        public bool? AllowSkip { private get; set; }

        [DataMember]
        [DataAttribute("allow_data_signature", DataSetType.Read)]
        public bool? AllowDataSignature { private get; set; }

        /// <summary>
        /// Each entry is a TokenSource, and the list is null until it is assigned.
        /// </summary>
        [DataMember]
        [DataList("source", DataSetType.Read, DataSetType.Ignore)]
        public List<TokenSource> Sources { private get; set; }
    }
}
