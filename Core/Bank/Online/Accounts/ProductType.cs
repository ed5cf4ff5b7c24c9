/*
 * Describes a product type: resource, family, name and class code, read under the "product" data
 * root and also exposed as a DataContract. Setters are internal, so only this assembly can change
 * those values, with one exception: Name has a public setter.
 */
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

		private string _resource;
		[DataMember]
		[DataAttribute("resource", DataSetType.Read)]
		public string Resource
		{
			get { return _resource; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal set { _resource = value; }
		}

		/// <summary>
		/// The family is wrapped in Enterprise.Enum&lt;ProductFamily&gt; rather than held as a bare
		/// ProductFamily, and it is read from the "family" key.
		/// </summary>
		private Enterprise.Enum<ProductFamily> _family;
		[DataMember]
		[DataAttribute("family", DataSetType.Read)]
		public Enterprise.Enum<ProductFamily> Family
		{
			get { return _family; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal set { _family = value; }
		}

		private string _name;
		[DataMember]
		[DataAttribute("name", DataSetType.Read)]
		public string Name
		{
			get { return _name; }
			// This setter is public, unlike the others, so any caller can rename a product type
			// after it has been read.
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set { _name = value; }
		}

		private string _classCode;
		[DataMember]
		[DataAttribute("class_code", DataSetType.Read)]
		public string ClassCode 
		{
			get { return _classCode; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal set { _classCode = value; }
		}
	}
}
