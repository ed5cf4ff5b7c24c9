/*
 * One-time password challenge that records whether a code was issued, the contact method, which
 * contact types a customer may supply, and the available contact mechanisms. Issued and Method are
 * flat read attributes. The two lists are mapped with DataProperty, DataEnumerationAttribute and
 * DataList under the otp root.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

using Enterprise.Serialization;

namespace Enterprise.Security.Authentication.Challenges
{
	[DataContract(Name = "OneTimePasswordChallenge", Namespace = "urn:enterprise:security:authentication:challenge")]
	[DataRoot("otp")]
	public class OneTimePasswordChallenge : Challenge
	{
		bool issued;

		Enum<ChallengeContactMethod> method;

		List<Enum<ChallengeContactType>> allowCustomContactTypes;
		
		List<ChallengeContactMechanism> contactMechanisms;
        /// <summary>
        /// This is a plain bool, so when it is never assigned it reads as false, not as unknown.
        /// </summary>
        [DataMember]
        [DataAttribute("issued", DataSetType.Read)]
        public bool Issued { private get; set; }

        [DataMember]
        [DataAttribute("method", DataSetType.Read)]
        public Enum<ChallengeContactMethod> Method { private get; set; }

        [DataMember]
        [DataProperty("customer_allowed", DataSetType.Read, DataSetType.Ignore)]
        [DataEnumerationAttribute("type", DataSetType.Read, DataSetType.Ignore)]
        public List<Enum<ChallengeContactType>> AllowCustomContactTypes { private get; set; }

        /// <summary>
        /// No default list is created, so this stays null until it is set.
        /// </summary>
        [DataMember]
        [DataList("contact", DataSetType.Read, DataSetType.Ignore)]
        public List<ChallengeContactMechanism> ContactMechanisms { private get; set; }
    }
}
