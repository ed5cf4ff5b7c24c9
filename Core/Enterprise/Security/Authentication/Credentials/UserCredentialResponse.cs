/*
 * Returns a single UserCredential inside a response derived from Ack. It adds one DataMember
 * property, Credentials, which stays null until set.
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
using Enterprise.ServiceModel;

namespace Enterprise.Security.Authentication.Credentials
{
	[DataContract(Name = "UserCredentialResponse", Namespace = "http://schemas.sytador.com/bank/online/security/credentials")]
	[DataRoot("response")]
	public class UserCredentialResponse : Ack
	{
		UserCredential credentials;

		/// <summary>
		/// The constructor only chains to the Ack constructor, so whatever Ack sets up runs before
		/// Credentials can be assigned.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public UserCredentialResponse()
			: base()
		{
		}

		[DataMember]
		[DataProperty("credentials")]
		public UserCredential Credentials
		{
			get { return credentials; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			set { credentials = value; }
		}
	}
}
