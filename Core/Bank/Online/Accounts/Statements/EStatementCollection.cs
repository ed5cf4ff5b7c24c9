/*
 * A List<EStatement> with its own collection data contract and root name, so a set of e-statements
 * serializes as one unit. All three constructors simply forward to List's.
 */
using System.Collections;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Runtime.CompilerServices;
using Enterprise.Serialization;

namespace Bank.Online.Accounts.Statements
{
	[DataRoot("estatements")]
	[CollectionDataContract(Name = "EStatementCollection", Namespace = "urn:bank:accounts:statements")]
	public class EStatementCollection : List<EStatement>
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public EStatementCollection() : base() {}
		
		/// <summary>
		/// Capacity only presizes the storage. A negative value makes the List base constructor
		/// throw ArgumentOutOfRangeException.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public EStatementCollection(int capacity) : base(capacity) {}
		
		/// <summary>
		/// Copies the items of collection into the new list. A null argument throws
		/// ArgumentNullException from the base constructor.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public EStatementCollection(IEnumerable<EStatement> collection) : base(collection) {}
	}
}
