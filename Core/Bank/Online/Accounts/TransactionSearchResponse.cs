/*
 * Returns the result of a transaction search as an Ack subclass. It carries back the criteria, the
 * account reference, an end flag and the transactions. Every member is mapped as a nested property
 * for both the Read and ReadStream data sets and is publicly settable.
 */
using System.Runtime.Serialization;

using Enterprise.Serialization;
using Enterprise.ServiceModel;

namespace Bank.Online.Accounts
{
	[DataRoot("response")]
	[DataContract(Name = "TransactionSearchResponse", Namespace = "urn:bank:online:acounts")]
	public class TransactionSearchResponse : Ack
	{
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public TransactionSearchResponse()
		{
		}

		private TransactionSearchCriteria _criteria;
		[DataMember]
		[DataProperty("criteria", DataSetType.Read, DataSetType.ReadStream)]
		public TransactionSearchCriteria Criteria
		{
			get { return _criteria; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set { _criteria = value; }
		}

		private BankAccountReference _account;
		[DataMember]
		[DataProperty("account", DataSetType.Read, DataSetType.ReadStream)]
		public BankAccountReference Account
		{
			get { return _account; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set { _account = value; }
		}

		/// <summary>
		/// Tri-state: null when no is_end arrives, so a check for == true treats a missing flag the
		/// same as false.
		/// </summary>
		private bool? _isEnd;
		[DataMember]
		[DataProperty("is_end", DataSetType.Read, DataSetType.ReadStream)]
		public bool? IsEnd
		{
			get { return _isEnd; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set { _isEnd = value; }
		}

		/// <summary>
		/// May be null when the response carries no transactions element; callers should check it
		/// before iterating.
		/// </summary>
		private TransactionCollection _transactions;
		[DataMember]
		[DataProperty("transactions", DataSetType.Read, DataSetType.ReadStream)]
		public TransactionCollection Transactions
		{
			get { return _transactions; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set { _transactions = value; }
		}
	}
}
