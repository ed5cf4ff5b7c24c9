using System.Xml.Serialization;
using System.Runtime.Serialization;

using Enterprise;
using Enterprise.Serialization;
using Enterprise.Security.Sessions;

namespace Enterprise.Security.Authentication
{
	[DataRoot( "authentication" )]
	[DataContract( Name = "AuthenticationRequest", Namespace = "urn:enterprise:security:authentication" )]
	public partial class AuthenticationRequest
	{
		/// <summary>
		/// Gets or sets the domain.
		/// </summary>
		/// <value>The domain.</value>
		[DataMember]
		[DataAttribute( "domain")]
		public string Domain { set; [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )] get; }

		/// <summary>
		/// Gets or sets the channel.
		/// </summary>
		/// <value>The channel.</value>
		[DataMember]
		[DataAttribute( "channel")]
		public string Channel { set; [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )] get; }

		/// <summary>
		/// Gets or sets the culture.
		/// </summary>
		/// <value>The culture.</value>
		[DataMember]
		[DataAttribute( "culture")]
		public string Culture { set; [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )] get; }

		/// <summary>
		/// Gets or sets the session token.
		/// </summary>
		/// <value>The session token.</value>
		[DataMember]
		[DataProperty( "session_token")]
		public SessionToken SessionToken { set; [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )] get; }

		/// <summary>
		/// Gets or sets the device.
		/// </summary>
		/// <value>The device.</value>
		[DataMember]
		[DataProperty( "device")]
		public DeviceProfile Device { set; [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )] get; }

		/// <summary>
		/// Gets or sets the sequence.
		/// </summary>
		/// <value>The sequence.</value>
		[DataMember]
		[DataProperty( "sequence")]
		public SecurityToken Sequence { set; [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )] get; }
	
		/// <summary>
		/// Gets or sets the security tokens.
		/// </summary>
		/// <value>The security tokens.</value>
		[DataMember]
		[DataProperty( "security_tokens")]
		public SecurityTokenCollection SecurityTokens { set; [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )] get; }
	
		/// <summary>
		/// Gets or sets the user credentials.
		/// </summary>
		/// <value>The user credentials.</value>
		[DataMember]
		[DataProperty( "user")]
		public UserCredentials User { set; [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )] get; }

		/// <summary>
		/// Gets or sets the API credentials.
		/// </summary>
		/// <value>The API credentials.</value>
		[DataMember]
		[DataProperty( "api")]
		public ApiCredentials Api { set; [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )] get; }

		/// <summary>
		/// Gets or sets the answers.
		/// </summary>
		/// <value>The answers.</value>
		[DataMember]
		[DataProperty( "answers")]
		public ChallengeAnswerCollection Answers { set; [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )] get; }
	}
}
