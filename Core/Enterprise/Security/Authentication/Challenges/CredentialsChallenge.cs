/*
 * Describes a credentials challenge as a data contract that extends Challenge. Each property
 * carries a DataMember for System.Runtime.Serialization and an Enterprise.Serialization mapping to
 * a short lowercase name under the "credentials" root. Properties with private getters can be set
 * from outside but read only inside this partial class.
 */
using System;
using System.Runtime.Serialization;

using Enterprise.Serialization;

namespace Enterprise.Security.Authentication.Challenges
{
	[DataContract(Name = "CredentialsChallenge", Namespace = "urn:enterprise:security:authentication:challenge")]
	[DataRoot("credentials")]
	public partial class CredentialsChallenge : Challenge
	{
		private string reference;
		
		private string type;

		private bool? forSetup;

		private string subject;

		private string explanation;

		private DateTime? issued;

		private bool sent;

		private string message;
		
		private long? expiresIn;
		
		private ChallengeOptionCollection options;
		
		private int? minimumOptions;

		private int? maximumOptions;		

        [DataMember]
        [DataProperty("reference", DataSetType.Read, DataSetType.Ignore)]
        public string Reference { private get; set; }

        [DataMember]
        [DataProperty("type", DataSetType.Read, DataSetType.Ignore)]
        public string Type { get; set; }

        [DataMember]
        [DataProperty("setup", DataSetType.Read, DataSetType.Ignore)]
        public bool? ForSetup { private get; set; }

        /// <summary>
        /// Subject and Issued are mapped with DataAttribute and the Read set type alone, while the
        /// other members use DataProperty with Read and Ignore.
        /// </summary>
        [DataMember]
        [DataAttribute("subject", DataSetType.Read)]
        public string Subject { get; set; }

        [DataMember]
        [DataProperty("explanation", DataSetType.Read, DataSetType.Ignore)]
        public string Explanation { get; set; }

        [DataMember]
        [DataAttribute("issued", DataSetType.Read)]
        public DateTime? Issued { private get; set; }

        /// <summary>
        /// Sent is a plain bool, so it reads false when never set, unlike the nullable ForSetup.
        /// </summary>
        [DataMember]
        [DataProperty("sent", DataSetType.Read, DataSetType.Ignore)]
        public bool Sent { get; set; }

        [DataMember]
        [DataProperty("message", DataSetType.Read, DataSetType.Ignore)]
        public string Message { get; set; }

        /// <summary>
        /// ExpiresIn stays null when no value is assigned.
        /// </summary>
        [DataMember]
        [DataProperty("expires_in", DataSetType.Read, DataSetType.Ignore)]
        public long? ExpiresIn { private get; set; }

        /// <summary>
        /// Options is a reference that stays null unless assigned.
        /// </summary>
        [DataMember]
        [DataProperty("options", DataSetType.Read, DataSetType.Ignore)]
        public ChallengeOptionCollection Options { get; set; }

        /// <summary>
        /// Nothing here checks the minimum against the maximum or against the size of Options.
        /// </summary>
        [DataMember]
        [DataProperty("min_options", DataSetType.Read, DataSetType.Ignore)]
        public int? MinimumOptions { private get; set; }

        [DataMember]
        [DataProperty("max_options", DataSetType.Read, DataSetType.Ignore)]
        public int? MaximumOptions { private get; set; }
	}
}
