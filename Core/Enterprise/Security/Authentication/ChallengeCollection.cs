using System.Collections.Generic;
using System.Runtime.Serialization;

using Enterprise.Serialization;

namespace Enterprise.Security.Authentication
{
	/// <summary>
	/// List of challenges under the root "challenges". It adds nothing to List: capacity is only a
	/// presize hint, and the collection constructor copies the source's element references, so
	/// later changes to the source are not seen.
	/// </summary>
	[DataRoot( "challenges" )]
	[CollectionDataContract( Name = "ChallengeCollection", Namespace = "urn:enterprise:security:authentication" )]
	public class ChallengeCollection : List<Challenge>
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="ChallengeCollection"/> class.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
		public ChallengeCollection()
			:
			base()
		{
		}
		/// <summary>
		/// Initializes a new instance of the <see cref="ChallengeCollection"/> class.
		/// </summary>
		/// <param name="capacity">The capacity.</param>
		[System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
		public ChallengeCollection( int capacity )
			:
			base( capacity )
		{
		}
		/// <summary>
		/// Initializes a new instance of the <see cref="ChallengeCollection"/> class.
		/// </summary>
		/// <param name="collection">The collection.</param>
		[System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
		public ChallengeCollection( IEnumerable<Challenge> collection )
			:
			base( collection )
		{
		}
	}
}
