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

namespace Enterprise.Security.Authentication.Credentials
{
	[DataContract(Name = "UserCredentialCreation", Namespace = "http://schemas.sytador.com/bank/online/security/credentials")]
	[DataRoot("request")]
	public class UserCredentialCreation
	{
		string type;
		string subject;
		string verify;
		string method;
		string key;
		string keyCode;
		bool? accepted;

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
		[DataAttribute("verify")]
		public string Verify
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			set { verify = value; }
		}

		[DataMember]
		[DataAttribute("method")]
		public string Method
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			set { method = value; }
		}

		[DataMember]
		[DataAttribute("key")]
		public string Key
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			set { key = value; }
		}

		[DataMember]
		[DataAttribute("key_code")]
		public string KeyCode
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			set { keyCode = value; }
		}

		[DataMember]
		[DataAttribute("accept")]
		public bool? Accepted
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			set { accepted = value; }
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public UserCredentialCreation()
		{
		}
	}
}
