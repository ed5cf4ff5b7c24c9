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
			get { return blu; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			protected internal set { blu = value; }
		}

		private string blv;
		[DataMember]
		[DataAttribute("name", DataSetType.Read)]
		public string Name
		{
			get { return blv; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			protected internal set { blv = value; }
		}

		private string blw;
		[DataMember]
		[DataAttribute("style", DataSetType.Read)]
		public string DisplayStyle
		{
			get { return blw; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			protected internal set { blw = value; }
		}

		private int blx;
		[DataMember]
		[DataAttribute("ordinal", DataSetType.Read)]
		public int Ordinal 
		{
			get { return blx; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			protected internal set { blx = value; }
		}

		private BankAccountCollection bly;
		[DataMember]
		[DataProperty("accounts", DataSetType.Read, DataSetType.ReadStream)]
		public BankAccountCollection Accounts
		{
			get { return bly; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			protected internal set { bly = value; }
		}
	}
}
