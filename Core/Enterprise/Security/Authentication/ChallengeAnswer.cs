using System.Collections.Generic;
using System.Runtime.Serialization;

using Enterprise.Serialization;

namespace Enterprise.Security.Authentication
{
	/// <summary>
	/// Abstract base for challenge answers. The serializer resolves the concrete answer types
	/// through a static method named GetKnownTypes on this class, so a subtype that method does not
	/// return cannot be read back as a ChallengeAnswer.
	/// </summary>
	[DataRoot( "answer" )]
	[KnownType( "GetKnownTypes" )]
	[DataContract( Name = "ChallengeAnswer", Namespace = "urn:enterprise:security:authentication" )]
	public abstract class ChallengeAnswer
	{
		/// <summary>
		/// Gets or sets the identifier.
		/// </summary>
		/// <value>The identifier.</value>
		[DataMember]
		[DataAttribute( "id" )]
		public int Id { set; [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )] get; }
	}

	/// <summary>
	/// Unlike AuthenticationMessageCollection, no ItemName is set here, so each entry uses the
	/// default item name derived from the item contract.
	/// </summary>
	[DataRoot( "answers" )]
	[CollectionDataContract( Name = "ChallengeAnswerCollection", Namespace = "urn:enterprise:security:authentication" )]
	public class ChallengeAnswerCollection : List<ChallengeAnswer>
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="ChallengeAnswerCollection"/> class.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
		public ChallengeAnswerCollection()
			:
			base()
		{
		}
		/// <summary>
		/// Initializes a new instance of the <see cref="ChallengeAnswerCollection"/> class.
		/// </summary>
		/// <param name="capacity">The capacity.</param>
		[System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
		public ChallengeAnswerCollection( int capacity )
			:
			base( capacity )
		{
		}
		/// <summary>
		/// Initializes a new instance of the <see cref="ChallengeAnswerCollection"/> class.
		/// </summary>
		/// <param name="collection">The collection.</param>
		[System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
		public ChallengeAnswerCollection( IEnumerable<ChallengeAnswer> collection )
			:
			base( collection )
		{
		}
	}
}
