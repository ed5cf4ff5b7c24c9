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
using System.Net;

namespace Enterprise.Security.Authentication.Credentials
{
	[DataContract(Name = "UserCredential", Namespace = "http://schemas.sytador.com/bank/online/security/credentials")]
	[DataRoot("credentials")]
	public class UserCredential
	{
		string id;
		string type;
		string subject;
		string tag;
		int? groupIndex;
		string publicKey;
		DateTime? established;
		DateTime? expires;
		DateTime? lastUsed;
		IPAddress lastUsedFrom;
		DateTime? disabledOn;
		bool? forceChange;

		[DataMember]
		[DataAttribute("id")]
		public string Id
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			set { id = value; }
		}

		[DataMember]
		[DataAttribute("type")]
		public string Type
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			set { type = value; }
		}

		[DataMember]
		[DataAttribute("subject")]
		public string Subject
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			set { subject = value; }
		}

		[DataMember]
		[DataAttribute("tag")]
		public string Tag
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			set { tag = value; }
		}

		[DataMember]
		[DataAttribute("group_index")]
		public int? GroupIndex
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			set { groupIndex = value; }
		}

		[DataMember]
		[DataAttribute("public_key")]
		public string PublicKey
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			set { publicKey = value; }
		}

		[DataMember]
		[DataAttribute("established")]
		public DateTime? Established
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			set { established = value; }
		}

		[DataMember]
		[DataAttribute("expires")]
		public DateTime? Expires
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			set { expires = value; }
		}

		[DataMember]
		[DataAttribute("last_used")]
		public DateTime? LastUsed
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			set { lastUsed = value; }
		}

		[DataMember]
		[DataProperty("last_used_from")]
		public IPAddress LastUsedFrom
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			set { lastUsedFrom = value; }
		}

		[DataMember]
		[DataAttribute("disabled")]
		public DateTime? DisabledOn
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			set { disabledOn = value; }
		}

		[DataMember]
		[DataAttribute("force_change")]
		public bool? ForceChange
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			set { forceChange = value; }
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public UserCredential()
		{
		}
	}
}
