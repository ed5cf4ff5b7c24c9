/*
 * A List of BankAccountReference items tagged with the Enterprise.Serialization data root
 * "accounts". The three constructors only forward to List<T>: empty, with a starting capacity, or
 * copying an existing sequence.
 */
using System.Collections.Generic;

using Enterprise.Serialization;

namespace Bank.Online.Accounts
{
	/// <summary>
	/// The root name "accounts" is the key this list is bound to in serialized data.
	/// </summary>
	[DataRoot("accounts")]
	public class BankAccountReferenceCollection : List<BankAccountReference>
	{
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public BankAccountReferenceCollection() : base()
		{
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public BankAccountReferenceCollection(int capacity) : base(capacity)
		{
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public BankAccountReferenceCollection(IEnumerable<BankAccountReference> collection) : base(collection)
		{
		}
	}
}
