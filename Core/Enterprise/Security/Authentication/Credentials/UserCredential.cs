/*
 * Describes one stored user credential through its identity (id, type, subject, tag and group
 * index), an optional public key, its lifecycle timestamps, the IP address it was last used from
 * and a flag asking for a change. All members are DataMember properties over private fields with
 * no logic of their own. Any consistency between them, such as Expires falling after Established,
 * is left to whoever fills the object. The timestamps, group index and flag are nullable, so an
 * unset value stays distinct from a default DateTime, 0 or false.
 */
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
		/// <summary>
		/// Nothing here converts between local time and UTC, so each DateTime keeps whatever Kind
		/// it had when it was assigned.
		/// </summary>
		DateTime? established;
		DateTime? expires;
		DateTime? lastUsed;
		/// <summary>
		/// LastUsedFrom is the only member marked DataProperty instead of DataAttribute, and it
		/// holds a System.Net.IPAddress object rather than text.
		/// </summary>
		IPAddress lastUsedFrom;
		DateTime? disabledOn;
		bool? forceChange;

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
		public string Type
		{
			get { return type; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			set { type = value; }
		}

		[DataMember]
		[DataAttribute("subject")]
		public string Subject
		{
			get { return subject; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			set { subject = value; }
		}

		[DataMember]
		[DataAttribute("tag")]
		public string Tag
		{
			get { return tag; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			set { tag = value; }
		}

		[DataMember]
		[DataAttribute("group_index")]
		public int? GroupIndex
		{
			get { return groupIndex; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			set { groupIndex = value; }
		}

		[DataMember]
		[DataAttribute("public_key")]
		public string PublicKey
		{
			get { return publicKey; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			set { publicKey = value; }
		}

		[DataMember]
		[DataAttribute("established")]
		public DateTime? Established
		{
			get { return established; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			set { established = value; }
		}

		[DataMember]
		[DataAttribute("expires")]
		public DateTime? Expires
		{
			get { return expires; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			set { expires = value; }
		}

		[DataMember]
		[DataAttribute("last_used")]
		public DateTime? LastUsed
		{
			get { return lastUsed; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			set { lastUsed = value; }
		}

		[DataMember]
		[DataProperty("last_used_from")]
		public IPAddress LastUsedFrom
		{
			get { return lastUsedFrom; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			set { lastUsedFrom = value; }
		}

		/// <summary>
		/// DataMember has no Name here, so the data contract uses DisabledOn while the
		/// DataAttribute name is disabled. A non-null date is the only disabled marker, since the
		/// class has no separate boolean.
		/// </summary>
		[DataMember]
		[DataAttribute("disabled")]
		public DateTime? DisabledOn
		{
			get { return disabledOn; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			set { disabledOn = value; }
		}

		[DataMember]
		[DataAttribute("force_change")]
		public bool? ForceChange
		{
			get { return forceChange; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			set { forceChange = value; }
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public UserCredential()
		{
		}
	}
}
