using System;
using System.Runtime.Serialization;

using Enterprise.Serialization;
using Enterprise.ServiceModel;

namespace Enterprise.Security.Authentication.Credentials
{
	/// <summary>
	/// Token setup acknowledgement extending Ack. Its contract namespace differs from the urn
	/// namespace used by the other contracts here, and peers match on that namespace, so changing
	/// it alters the wire identity. ExpiresIn is nullable, so a setup may carry no expiry.
	/// </summary>
	[DataRoot( "hotp_token_setup" )]
	[DataContractAttribute( Name = "HOTPTokenSetup", Namespace = "http://schemas.sytador.com/bank/online/security/credentials" )]
	public class HOTPTokenSetup : Ack
	{
		/// <summary>
		/// Gets or sets the principal account.
		/// </summary>
		/// <value>The principal account.</value>
		[DataMemberAttribute]
		[DataAttribute( "principal" )]
		public string PrincipalName { set; [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )] get; }

		/// <summary>
		/// Gets or sets the token.
		/// </summary>
		/// <value>The token.</value>
		[DataMemberAttribute]
		[DataAttribute( "token" )]
		public string Token { set; [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )] get; }

		/// <summary>
		/// Gets or sets the signature.
		/// </summary>
		/// <value>The signature.</value>
		[DataMemberAttribute]
		[DataAttribute( "signature" )]
		public string Signature { set; [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )] get; }

		/// <summary>
		/// Gets or sets the expires in.
		/// </summary>
		/// <value>The expires in.</value>
		[DataMemberAttribute]
		[DataAttribute( "expires_in" )]
		public long? ExpiresIn { set; [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )] get; }
		private DateTime? _expires;
	}
}
