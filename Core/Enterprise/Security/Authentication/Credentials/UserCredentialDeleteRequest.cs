/*
 * Names the credential to delete by its string id, in a data contract whose only DataMember is Id.
 * A new instance leaves Id null until the caller sets it, and nothing checks the id's format.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using Enterprise;
using Enterprise.Runtime;
using Enterprise.Serialization;
using Enterprise.Diagnostics;
using Enterprise.Collections;
using Enterprise.IO;
using Enterprise.Net;

namespace Enterprise.Security.Authentication.Credentials
{
	[DataContract(Name = "UserCredentialDeleteRequest", Namespace = "http://schemas.sytador.com/bank/online/security/credentials")]
	[DataRoot("request")]
	public class UserCredentialDeleteRequest
	{
		string id;

		[DataMember]
		[DataAttribute("id")]
		public string Id
		{
			get { return id; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			set { id = value; }
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public UserCredentialDeleteRequest()
		{
		}
	}
}
