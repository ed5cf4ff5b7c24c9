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

		private TransactionSearchCriteria bmz;
		[DataMember]
		[DataProperty("criteria", DataSetType.Read, DataSetType.ReadStream)]
		public TransactionSearchCriteria Criteria
		{
			get { return bmz; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set { bmz = value; }
		}

		private BankAccountReference bna;
		[DataMember]
		[DataProperty("account", DataSetType.Read, DataSetType.ReadStream)]
		public BankAccountReference Account
		{
			get { return bna; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set { bna = value; }
		}

		private bool? bnb;
		[DataMember]
		[DataProperty("is_end", DataSetType.Read, DataSetType.ReadStream)]
		public bool? IsEnd
		{
			get { return bnb; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set { bnb = value; }
		}

		private TransactionCollection bnc;
		[DataMember]
		[DataProperty("transactions", DataSetType.Read, DataSetType.ReadStream)]
		public TransactionCollection Transactions
		{
			get { return bnc; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set { bnc = value; }
		}
	}
}
