using System;
using System.Runtime.Serialization;

using Enterprise;
using Enterprise.Serialization;

namespace Bank.Online.Accounts
{
	[DataRoot("type")]
	[DataContract( Name = "TransactionType", Namespace = "urn:bank:online:acounts")]
	public class TransactionType
	{
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public TransactionType()
		{
		}

		private string bnd;
		[DataMember]
		[DataAttribute("uri", DataSetType.Read)]
		public string Uri
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set {}
		}

		private string bne;
		[DataMember]
		[DataAttribute("ofx", DataSetType.Read)]
		public string OfxCategory
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set {}
		}

		private string bnf;
		[DataMember]
		[DataAttribute("description", DataSetType.Read)]
		public string Description
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set {}
		}
	}
}
