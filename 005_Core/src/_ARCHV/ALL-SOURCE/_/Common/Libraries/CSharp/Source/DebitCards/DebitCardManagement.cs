#region Using Directives

using System.Runtime.CompilerServices;
using System.Runtime.Serialization;

using Enterprise.Serialization;

#endregion

namespace Bank.Online.DebitCards
{
	[DataRoot( "update_permissions" )]
	[DataContract( Namespace = "urn:bank:online:debitcards:actions", Name = "UpdatePermissionsRequest" )]
	public class DebitCardManagementRequest
	{
		#region Fields

		private string nonce;
		private int card;
		private bool? all;
		private bool? atm;
		private bool? international;
		private bool? inStore;
		private bool? online;
		private decimal? limit;

		#endregion

		#region Constructors

		[MethodImpl( MethodImplOptions.NoInlining )]
		public DebitCardManagementRequest()
		{}

		#endregion

		#region Properties

		[DataAttribute( "nonce", DataSetType.Short )]
		public string Nonce
		{ [MethodImpl( MethodImplOptions.NoInlining )] set {} }

		[DataAttribute( "card", DataSetType.Short )]
		public int Card
		{ [MethodImpl( MethodImplOptions.NoInlining )] set {} }

		[DataAttribute( "all", DataSetType.Short )]
		public bool? All
		{ [MethodImpl( MethodImplOptions.NoInlining )] set {} }

		[DataAttribute( "atm", DataSetType.Short )]
		public bool? ATM
		{ [MethodImpl( MethodImplOptions.NoInlining )] set {} }

		[DataAttribute( "international", DataSetType.Short )]
		public bool? International
		{ [MethodImpl( MethodImplOptions.NoInlining )] set {} }

		[DataAttribute( "in_store", DataSetType.Short )]
		public bool? InStore
		{ [MethodImpl( MethodImplOptions.NoInlining )] set {} }

		[DataAttribute( "online", DataSetType.Short )]
		public bool? Online
		{ [MethodImpl( MethodImplOptions.NoInlining )] set {} }

		[DataAttribute( "limit", DataSetType.Short )]
		public decimal? Limit
		{ [MethodImpl( MethodImplOptions.NoInlining )] set {} }

		#endregion
	}
}
