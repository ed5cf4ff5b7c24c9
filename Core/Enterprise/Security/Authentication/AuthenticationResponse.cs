using System;
using System.Xml.Serialization;
using System.Runtime.Serialization;

using Enterprise;
using Enterprise.Serialization;
using Enterprise.ServiceModel;
using Enterprise.Security.Sessions;

namespace Enterprise.Security.Authentication
{
	[DataRoot( "authentication" )]
	[DataContract( Name = "AuthenticationResponse", Namespace = "urn:enterprise:security:authentication" )]
	public partial class AuthenticationResponse : Ack
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="AuthenticationResponse"/> class.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
		public AuthenticationResponse()
			:
			base()
		{
		}

		/// <summary>
		/// Gets or sets the authentication result.
		/// </summary>
		/// <value>The authentication result.</value>
		[DataMember]
		[DataProperty( "result")]
		public Enum<AuthenticationResult> Result { set; [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )] get; }

		/// <summary>
		/// Gets or sets the session token.
		/// </summary>
		/// <value>The session token.</value>
		[DataMember]
		[DataProperty( "token")]
		public SessionToken SessionToken { set; [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )] get; }

		/// <summary>
		/// Gets or sets the device token.
		/// </summary>
		/// <value>The device token.</value>
		[DataMember]
		[DataProperty( "device")]
		public DeviceToken DeviceToken { set; [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )] get; }

		/// <summary>
		/// Gets or sets the sequence.
		/// </summary>
		/// <value>The sequence.</value>
		[DataMember]
		[DataProperty( "sequence")]
		public SecurityToken Sequence { set; [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )] get; }

		/// <summary>
		/// Gets or sets the callback.
		/// </summary>
		/// <value>The callback.</value>
		[DataMember]
		[DataAttribute( "callback")]
		public string Callback { set; [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )] get; }

		/// <summary>
		/// Gets or sets the security tokens.
		/// </summary>
		/// <value>The security tokens.</value>
		[DataMember]
		[DataProperty( "security_tokens")]
		public SecurityTokenCollection SecurityTokens { set; [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )] get; }

		/// <summary>
		/// Gets or sets the challenges.
		/// </summary>
		/// <value>The challenges.</value>
		[DataMember]
		[DataProperty( "challenges")]
		public ChallengeCollection Challenges { set; [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )] get; }

		/// <summary>
		/// Gets or sets the messages.
		/// </summary>
		/// <value>The messages.</value>
		[DataMember]
		[DataProperty( "messages")]
		public AuthenticationMessageCollection Messages { set; [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )] get; }
	}
}
