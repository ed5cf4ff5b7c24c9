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
		private int sortOrder;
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
		{ [MethodImpl( MethodImplOptions.NoInlining )]
			protected internal set {} }

		[DataMember]
		[DataAttribute( "nickname", DataSetType.Short )]
		public string Nickname
		{ [MethodImpl( MethodImplOptions.NoInlining )]
			protected internal set {} }

		[DataMember]
		[DataAttribute( "mask", DataSetType.Short )]
		public string Mask
		{ [MethodImpl( MethodImplOptions.NoInlining )]
			protected internal set {} }

		[DataMember]
		[DataAttribute( "sort", DataSetType.Short )]
		public int SortOrder
		{ [MethodImpl( MethodImplOptions.NoInlining )]
			protected internal set {} }

		[DataMember]
		[DataProperty( "institution", DataSetType.Short, DataSetType.None )]
		public HostingInstitution Institution
		{ [MethodImpl( MethodImplOptions.NoInlining )]
			protected internal set {} }

		[DataMember]
		[DataProperty( "product", DataSetType.Short, DataSetType.None )]
		public ProductType Product
		{ [MethodImpl( MethodImplOptions.NoInlining )]
			protected internal set {} }

		#endregion
	}
}
