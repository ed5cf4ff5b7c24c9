/*
 * A List<Transaction> marked both as a CollectionDataContract and with the "transactions" data
 * root. Its constructors only forward to List<T>. Unlike BankAccountReferenceCollection, there is
 * no constructor that copies a sequence, so callers use AddRange instead.
 */
using System.Runtime.Serialization;
using System.Collections.Generic;

using Enterprise.Serialization;

namespace Bank.Online.Accounts
{
	[CollectionDataContract(Name="TransactionCollection", Namespace="urn:bank:online:acounts")]
	[DataRoot("transactions")]
	public class TransactionCollection : List<Transaction>
	{
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public TransactionCollection() : base()
		{
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public TransactionCollection(int capacity) : base(capacity)
		{
		}
	}
}
