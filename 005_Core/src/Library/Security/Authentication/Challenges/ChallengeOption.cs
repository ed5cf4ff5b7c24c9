using System;

using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using Enterprise;
using Enterprise.Runtime;
using Enterprise.Serialization;
using Enterprise.Diagnostics;
using Enterprise.Collections;
using Enterprise.IO;
using Enterprise.Net;
using Enterprise.Time;

namespace Enterprise.Security.Authentication.Challenges
{
	[DataContract(Name = "ChallengeOption", Namespace = "http://schemas.sytador.com/enterprise/authentication/challenge")]
	[DataRoot("challenge_option")]
	public class ChallengeOption
	{
		string id;
		string type;
		string group;
		string description;
		ChallengeOptionCollection options;
		int? minimumOptions;
		int? maximumOptions;

		[DataMember]
		[DataProperty("id")]
		public string Id
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			set { id = value; }
		}

		[DataMember]
		[DataProperty("type")]
		public string Type
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			set { type = value; }
		}

		[DataMember]
		[DataProperty("group")]
		public string Group
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			set { group = value; }
		}

		[DataMember]
		[DataProperty("description")]
		public string Description
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			set { description = value; }
		}

		[DataMember]
		[DataProperty("options")]
		public ChallengeOptionCollection Options
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			set { options = value; }
		}

		[DataMember]
		[DataProperty("min_options")]
		public int? MinimumOptions
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			set { minimumOptions = value; }
		}

		[DataMember]
		[DataProperty("max_options")]
		public int? MaximumOptions
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			set { maximumOptions = value; }
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public ChallengeOption()
		{
		}
	}
}
