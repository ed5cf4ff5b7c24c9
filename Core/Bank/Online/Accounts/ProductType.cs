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
			get { return blz; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal set { blz = value; }
		}

		private Enterprise.Enum<ProductFamily> bma;
		[DataMember]
		[DataAttribute("family", DataSetType.Read)]
		public Enterprise.Enum<ProductFamily> Family
		{
			get { return bma; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal set { bma = value; }
		}

		private string bmb;
		[DataMember]
		[DataAttribute("name", DataSetType.Read)]
		public string Name
		{
			get { return bmb; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set { bmb = value; }
		}

		private string bmc;
		[DataMember]
		[DataAttribute("class_code", DataSetType.Read)]
		public string ClassCode 
		{
			get { return bmc; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal set { bmc = value; }
		}
	}
}
