using System.Xml.Serialization;
using System.Runtime.Serialization;

using Enterprise.Serialization;

namespace Enterprise.Security.Authentication
{
	/// <summary>
	/// ForceNewChallenge is a nullable bool, so it has three states: true, false, or not sent.
	/// AcceptTypes is a single string mapped with DataProperty, while ForceNewChallenge uses
	/// DataAttribute.
	/// </summary>
	[DataRoot( "sequenceChallenge" )]
	[DataContract( Name = "SequenceChallengeRequest", Namespace = "urn:enterprise:security:authentication" )]
	public class SequenceChallengeRequest : AuthenticationRequest
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="SequenceChallengeRequest"/> class.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
		public SequenceChallengeRequest()
			:
			base()
		{
		}

		/// <summary>
		/// Gets or sets the force new challenge.
		/// </summary>
		/// <value>The force new challenge.</value>
		[DataMember]
		[DataAttribute( "force_new_challenge" )]
		public bool? ForceNewChallenge { set; [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )] get; }

		/// <summary>
		/// Gets or sets the accepted challenge types.
		/// </summary>
		/// <value>The accepted challenge types.</value>
		[DataMember]
		[DataProperty( "accept_types" )]
        public string AcceptTypes { set; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
    }
}
