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
			get { return bmp; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set { bmp = value; }
		}

		private DateTime? bmq;
		[DataMember]
		[DataAttribute("from", DataSetType.Read, Format = "date")]
		public DateTime? From
		{
			get { return bmq; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set { bmq = value; }
		}

		private DateTime? bmr;
		[DataMember]
		[DataAttribute("thru", DataSetType.Read, Format = "date")]
		public DateTime? Thru
		{
			get { return bmr; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set { bmr = value; }
		}

		private string bms;
		[DataMember]
		[DataAttribute("after", DataSetType.Read)]
		public string AfterTransaction
		{
			get { return bms; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set { bms = value; }
		}

		private string bmt;
		[DataMember]
		[DataAttribute("before", DataSetType.Read)]
		public string BeforeTransaction
		{
			get { return bmt; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set { bmt = value; }
		}

		private bool? bmu;
		[DataMember]
		[DataAttribute("pending", DataSetType.Read)]
		public bool? IncludePending
		{
			get { return bmu; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set { bmu = value; }
		}

		private bool? bmv;
		[DataMember]
		[DataAttribute("posted", DataSetType.Read)]
		public bool? IncludePosted
		{
			get { return bmv; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set { bmv = value; }
		}

		private string bmw;
		[DataMember]
		[DataAttribute("query", DataSetType.Read)]
		public string Query
		{
			get { return bmw; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set { bmw = value; }
		}

		private string bmx;
		[DataMember]
		[DataAttribute("sort", DataSetType.Read)]
		public string Sort
		{
			get { return bmx; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set { bmx = value; }
		}

		private Enterprise.Enum<Enterprise.SortDirection> bmy;
		[DataMember]
		[DataAttribute("direction", DataSetType.Read)]
		public Enterprise.Enum<Enterprise.SortDirection> Direction
		{
			get { return bmy; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set { bmy = value; }
		}


	}
}
