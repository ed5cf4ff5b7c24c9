/*
 * Groups bank accounts under a category built from serialized data. Resource, name, display style
 * and ordinal are read from scalar keys, while Accounts holds a nested BankAccountCollection.
 * Every setter is protected internal, so code outside this assembly and outside subclasses can
 * read a populated category but not change it.
 */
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

		private string _resource;
		[DataMember]
		[DataAttribute("resource", DataSetType.Read)]
		public string Resource
		{
			get { return _resource; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			protected internal set { _resource = value; }
		}

		private string _name;
		[DataMember]
		[DataAttribute("name", DataSetType.Read)]
		public string Name
		{
			get { return _name; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			protected internal set { _name = value; }
		}

		private string _displayStyle;
		[DataMember]
		[DataAttribute("style", DataSetType.Read)]
		public string DisplayStyle
		{
			get { return _displayStyle; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			protected internal set { _displayStyle = value; }
		}

		/// <summary>
		/// An int, so when the "ordinal" key is absent the value stays 0 rather than null as the
		/// string fields do.
		/// </summary>
		private int _ordinal;
		[DataMember]
		[DataAttribute("ordinal", DataSetType.Read)]
		public int Ordinal 
		{
			get { return _ordinal; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			protected internal set { _ordinal = value; }
		}

		private BankAccountCollection _accounts;
		/// <summary>
		/// Unlike the scalar members, this uses DataProperty rather than DataAttribute and lists
		/// both DataSetType.Read and DataSetType.ReadStream, so the nested collection is tied to
		/// both read modes.
		/// </summary>
		[DataMember]
		[DataProperty("accounts", DataSetType.Read, DataSetType.ReadStream)]
		public BankAccountCollection Accounts
		{
			get { return _accounts; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			protected internal set { _accounts = value; }
		}
	}
}
