/*
 * A DebitCardReference list with no behaviour of its own, only serialization attributes and
 * constructors that pass through to List<T>.
 */
#region Using Directives

using System.Collections.Generic;
using System.Runtime.CompilerServices;

using Enterprise.Serialization;

#endregion

namespace Bank.Online.DebitCards
{
	[DataRoot( "debit_cards" )]
	[System.Runtime.Serialization.CollectionDataContract( Namespace = "urn:bank:online:debitcards", Name = "DebitCardReferenceCollections" )]
	public class DebitCardReferenceCollection : List<DebitCardReference>
	{
		#region Contructors

		[MethodImpl( MethodImplOptions.NoInlining )]
		public DebitCardReferenceCollection()
		{}

		[MethodImpl( MethodImplOptions.NoInlining )]
		public DebitCardReferenceCollection( int capacity ) : base( capacity )
		{}

		[MethodImpl( MethodImplOptions.NoInlining )]
		public DebitCardReferenceCollection( IEnumerable<DebitCardReference> collection ) : base( collection )
		{}

		#endregion
	}
}
