/*
 * Holds challenge options as a list that data contract serialization handles as one collection,
 * naming each item ChallengeOption; the constructors only forward to List.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using System.Collections.Generic;
using Enterprise;
using Enterprise.Runtime;
using Enterprise.Serialization;
using Enterprise.Diagnostics;

namespace Enterprise.Security.Authentication.Challenges
{
	[CollectionDataContract(Name = "ChallengeOptionCollection", Namespace = "http://schemas.sytador.com/enterprise/authentication/challenge", ItemName = "ChallengeOption")]
	[DataRoot("options")]
	public class ChallengeOptionCollection : List<ChallengeOption>
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public ChallengeOptionCollection()
			: base()
		{
		}

		/// <summary>
		/// A negative capacity makes the base constructor throw ArgumentOutOfRangeException.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public ChallengeOptionCollection(int capacity)
			: base(capacity)
		{
		}

		/// <summary>
		/// Copies the items in their order; a null sequence makes the base constructor throw.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public ChallengeOptionCollection(IEnumerable<ChallengeOption> collection)
			: base(collection)
		{
		}
	}
}
