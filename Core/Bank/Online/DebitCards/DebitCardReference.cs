/*
 * Serializable reference to one debit card: an integer reference, a nickname, masked number text,
 * a sort position, the hosting institution and the product type. All six properties are data
 * members and are also mapped for the Enterprise serializer. All setters are protected internal,
 * so outside this assembly and its subclasses a reference is read-only.
 */
#region Using Directives

using System.Runtime.CompilerServices;
using System.Runtime.Serialization;

using Enterprise.Serialization;

using Bank.Online.Accounts;

#endregion

namespace Bank.Online.DebitCards
{
	[DataRoot( "debit_card" )]
	[DataContract( Namespace = "urn:bank:online:debitcards", Name = "DebitCardReference" )]
	public class DebitCardReference
	{
		#region Fields

		private int reference;
		private string nickname;
		private string mask;
		/// <summary>
		/// An int that defaults to 0, so entries whose order was never set all read 0 and tie when
		/// sorted by it.
		/// </summary>
		private int sortOrder;
		/// <summary>
		/// Institution and Product start null until assigned.
		/// </summary>
		private HostingInstitution institution;
		private ProductType product;

		#endregion

		#region Constructors

		[MethodImpl( MethodImplOptions.NoInlining )]
		public DebitCardReference()
		{}

		#endregion

		#region Properties

		[DataMember]
		[DataAttribute( "reference", DataSetType.Short )]
		public int Reference
		{ get { return reference; } [MethodImpl( MethodImplOptions.NoInlining )]
			protected internal set { reference = value; } }

		[DataMember]
		[DataAttribute( "nickname", DataSetType.Short )]
		public string Nickname
		{ get { return nickname; } [MethodImpl( MethodImplOptions.NoInlining )]
			protected internal set { nickname = value; } }

		[DataMember]
		[DataAttribute( "mask", DataSetType.Short )]
		public string Mask
		{ get { return mask; } [MethodImpl( MethodImplOptions.NoInlining )]
			protected internal set { mask = value; } }

		[DataMember]
		[DataAttribute( "sort", DataSetType.Short )]
		public int SortOrder
		{ get { return sortOrder; } [MethodImpl( MethodImplOptions.NoInlining )]
			protected internal set { sortOrder = value; } }

		[DataMember]
		[DataProperty( "institution", DataSetType.Short, DataSetType.None )]
		public HostingInstitution Institution
		{ get { return institution; } [MethodImpl( MethodImplOptions.NoInlining )]
			protected internal set { institution = value; } }

		[DataMember]
		[DataProperty( "product", DataSetType.Short, DataSetType.None )]
		public ProductType Product
		{ get { return product; } [MethodImpl( MethodImplOptions.NoInlining )]
			protected internal set { product = value; } }

		#endregion
	}
}
