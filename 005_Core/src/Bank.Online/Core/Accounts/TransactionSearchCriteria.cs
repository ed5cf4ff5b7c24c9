using System;
using System.Runtime.Serialization;

using Enterprise;
using Enterprise.Serialization;

namespace Bank.Online.Accounts
{
	[DataRoot("criteria")]
	[DataContract(Name = "TransactionSearchCriteria", Namespace = "urn:bank:online:acounts")]
	public class TransactionSearchCriteria
	{
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public TransactionSearchCriteria()
		{
		}

		private int? bmp;
		[DataMember]
		[DataAttribute("max", DataSetType.Read)]
		public int? Max 
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set {}
		}

		private DateTime? bmq;
		[DataMember]
		[DataAttribute("from", DataSetType.Read, Format = "date")]
		public DateTime? From
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set {}
		}

		private DateTime? bmr;
		[DataMember]
		[DataAttribute("thru", DataSetType.Read, Format = "date")]
		public DateTime? Thru
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set {}
		}

		private string bms;
		[DataMember]
		[DataAttribute("after", DataSetType.Read)]
		public string AfterTransaction
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set {}
		}

		private string bmt;
		[DataMember]
		[DataAttribute("before", DataSetType.Read)]
		public string BeforeTransaction
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set {}
		}

		private bool? bmu;
		[DataMember]
		[DataAttribute("pending", DataSetType.Read)]
		public bool? IncludePending
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set {}
		}

		private bool? bmv;
		[DataMember]
		[DataAttribute("posted", DataSetType.Read)]
		public bool? IncludePosted
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set {}
		}

		private string bmw;
		[DataMember]
		[DataAttribute("query", DataSetType.Read)]
		public string Query
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set {}
		}

		private string bmx;
		[DataMember]
		[DataAttribute("sort", DataSetType.Read)]
		public string Sort
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set {}
		}

		private Enterprise.Enum<Enterprise.SortDirection> bmy;
		[DataMember]
		[DataAttribute("direction", DataSetType.Read)]
		public Enterprise.Enum<Enterprise.SortDirection> Direction
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set {}
		}


	}
}
