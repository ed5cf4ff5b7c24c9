using System.Runtime.Serialization;

using Enterprise.Serialization;

namespace Bank.Online.Accounts
{
	[DataRoot("product")]
	[DataContract(Name = "ProductType", Namespace = "urn:bank:online:acounts")]
	public class ProductType
	{
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public ProductType()
		{
		}

		private string blz;
		[DataMember]
		[DataAttribute("resource", DataSetType.Read)]
		public string Resource
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal set {}
		}

		private Enterprise.Enum<ProductFamily> bma;
		[DataMember]
		[DataAttribute("family", DataSetType.Read)]
		public Enterprise.Enum<ProductFamily> Family
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal set {}
		}

		private string bmb;
		[DataMember]
		[DataAttribute("name", DataSetType.Read)]
		public string Name
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set {}
		}

		private string bmc;
		[DataMember]
		[DataAttribute("class_code", DataSetType.Read)]
		public string ClassCode 
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal set {}
		}
	}
}
