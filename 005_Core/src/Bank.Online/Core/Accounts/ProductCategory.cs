using System.Runtime.Serialization;

using Enterprise.Serialization;

namespace Bank.Online.Accounts
{
	[DataRoot("category")]
	[DataContract(Name = "ProductCategory", Namespace = "urn:bank:online:acounts")]
	public class ProductCategory
	{
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public ProductCategory()
		{
		}

		private string blu;
		[DataMember]
		[DataAttribute("resource", DataSetType.Read)]
		public string Resource
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			protected internal set {}
		}

		private string blv;
		[DataMember]
		[DataAttribute("name", DataSetType.Read)]
		public string Name
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			protected internal set {}
		}

		private string blw;
		[DataMember]
		[DataAttribute("style", DataSetType.Read)]
		public string DisplayStyle
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			protected internal set {}
		}

		private int blx;
		[DataMember]
		[DataAttribute("ordinal", DataSetType.Read)]
		public int Ordinal 
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			protected internal set {}
		}

		private BankAccountCollection bly;
		[DataMember]
		[DataProperty("accounts", DataSetType.Read, DataSetType.ReadStream)]
		public BankAccountCollection Accounts
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			protected internal set {}
		}
	}
}
