using System;
using System.Runtime.Serialization;

using Enterprise.Serialization;
using Enterprise.ServiceModel;

namespace Bank.Online.Accounts.Statements
{
	[DataRoot("estatement")]
	[DataContract(Name = "EStatement", Namespace = "urn:bank:products:accounts:statements")]
	public class EStatement
	{
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public EStatement()
		{
		}

		private string bng;
		[DataMember]
		[DataAttribute("id", DataSetType.Read)]
		public string Id
		{
			get { return bng; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			protected internal set { bng = value; }
		}

		private DateTime bnh;
		[DataMember]
		[DataAttribute("date", DataSetType.Read, Format = "date")]
		public DateTime Date
		{
			get { return bnh; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			protected internal set { bnh = value; }
		}
	}
}
