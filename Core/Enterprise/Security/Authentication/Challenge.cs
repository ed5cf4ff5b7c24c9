using System.Runtime.Serialization;

using Enterprise.Serialization;

namespace Enterprise.Security.Authentication
{
	[DataRoot( "challenge", DefaultType = typeof( Challenges.CredentialsChallenge ) )]
	[KnownType( "GetKnownTypes" )]
	[DataContract( Name = "Challenge", Namespace = "urn:enterprise:security:authentication" )]
	public abstract class Challenge
	{
		/// <summary>
		/// Gets or sets the identifier.
		/// </summary>
		/// <value>The identifier.</value>
		[DataMember]
		[DataAttribute( "id")]
		public int Id { set; [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )] get; }

		/// <summary>
		/// Gets or sets a value indicating whether this instance is required.
		/// </summary>
		/// <value><c>true</c> if this instance is required; otherwise, <c>false</c>.</value>
		[DataMember]
		[DataAttribute( "required")]
		public bool IsRequired { set; [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )] get; }
	}
}
