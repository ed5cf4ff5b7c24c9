/*
 * Describes one way to reach a user during a challenge, given as an id, a contact type and an
 * address, in a data contract named ChallengeContactMechanism.
 */
using System;
using Enterprise;
using Enterprise.Serialization;
using Enterprise.Diagnostics;
using Enterprise.Collections;
using Enterprise.IO;

using System.Runtime.CompilerServices;
using System.Runtime.Serialization;

namespace Enterprise.Security.Authentication.Challenges
{
	[DataContract(Name = "ChallengeContactMechanism", Namespace = "urn:enterprise:security:authentication:challenge")]
	[DataRoot("contact")]
	public class ChallengeContactMechanism
	{
		string id;
		/// <summary>
		/// The type is held in the Enum&lt;ChallengeContactType&gt; wrapper rather than as the bare
		/// enum, so callers read and assign that wrapper type.
		/// </summary>
		Enum<ChallengeContactType> type;
		string address;

		/// <summary>
		/// Id and Type are marked DataAttribute and Address DataText. This id is a string, unlike
		/// the long id of AvailableChallengeQuestion.
		/// </summary>
		[DataMember]
		[DataAttribute("id")]
		public string Id
		{
			get { return id; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			set { id = value; }
		}

		[DataMember]
		[DataAttribute("type")]
		public Enum<ChallengeContactType> Type
		{
			get { return type; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			set { type = value; }
		}

		[DataMember]
		[DataText("address")]
		public string Address
		{
			get { return address; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			set { address = value; }
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public ChallengeContactMechanism()
		{
		}
	}
}
