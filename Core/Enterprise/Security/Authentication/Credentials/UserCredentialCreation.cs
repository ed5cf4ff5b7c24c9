/*
 * Carries the values of a request to create a credential: type, subject, a verify value, a method,
 * a key with its key code, and an accepted flag. Each value is a DataMember property marked
 * DataAttribute over a private field. The class uses the same data contract namespace as
 * UserCredential, and its root name request is shared with UserCredentialDeleteRequest.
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
		/// <summary>
		/// This is nullable, so a request that omits acceptance can be told apart from one that
		/// sends false.
		/// </summary>
		bool? accepted;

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
		[DataAttribute("verify")]
		public string Verify
		{
			get { return verify; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			set { verify = value; }
		}

		[DataMember]
		[DataAttribute("method")]
		public string Method
		{
			get { return method; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			set { method = value; }
		}

		[DataMember]
		[DataAttribute("key")]
		public string Key
		{
			get { return key; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			set { key = value; }
		}

		[DataMember]
		[DataAttribute("key_code")]
		public string KeyCode
		{
			get { return keyCode; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			set { keyCode = value; }
		}

		/// <summary>
		/// The DataAttribute name accept differs from the property name Accepted. DataMember
		/// carries no Name, so the data contract uses Accepted.
		/// </summary>
		[DataMember]
		[DataAttribute("accept")]
		public bool? Accepted
		{
			get { return accepted; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			set { accepted = value; }
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public UserCredentialCreation()
		{
		}
	}
}
