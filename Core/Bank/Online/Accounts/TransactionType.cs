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
			get { return bnd; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set { bnd = value; }
		}

		private string bne;
		[DataMember]
		[DataAttribute("ofx", DataSetType.Read)]
		public string OfxCategory
		{
			get { return bne; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set { bne = value; }
		}

		private string bnf;
		[DataMember]
		[DataAttribute("description", DataSetType.Read)]
		public string Description
		{
			get { return bnf; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set { bnf = value; }
		}
	}
}
