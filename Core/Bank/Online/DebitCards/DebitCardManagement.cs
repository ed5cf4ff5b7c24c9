/*
 * Request to change the permissions of one debit card. It carries which card, a nonce, five usage
 * switches and a spending limit. Every property is a DataMember and also a mapped attribute, and
 * every setter is public, so callers build the request by assignment. The data contract is named
 * UpdatePermissionsRequest, not after the class, and that is the name contract serialization uses.
 */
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
		/// <summary>
		/// A plain int, so a card that was never set reads as 0 instead of null.
		/// </summary>
		private int card;
		/// <summary>
		/// The switches and the limit are nullable. Null leaves that permission unstated in the
		/// request, which is distinct from false or zero.
		/// </summary>
		private bool? all;
		private bool? atm;
		private bool? international;
		private bool? inStore;
		private bool? online;
		/// <summary>
		/// A decimal keeps the limit free of binary floating-point rounding.
		/// </summary>
		private decimal? limit;

		#endregion

		#region Constructors

		[MethodImpl( MethodImplOptions.NoInlining )]
		public DebitCardManagementRequest()
		{}

		#endregion

		#region Properties

		[DataAttribute( "nonce", DataSetType.Short )]
		[DataMember]
		public string Nonce
		{ get { return nonce; } [MethodImpl( MethodImplOptions.NoInlining )] set { nonce = value; } }

		[DataAttribute( "card", DataSetType.Short )]
		[DataMember]
		public int Card
		{ get { return card; } [MethodImpl( MethodImplOptions.NoInlining )] set { card = value; } }

		[DataAttribute( "all", DataSetType.Short )]
		[DataMember]
		public bool? All
		{ get { return all; } [MethodImpl( MethodImplOptions.NoInlining )] set { all = value; } }

		[DataAttribute( "atm", DataSetType.Short )]
		[DataMember]
		public bool? ATM
		{ get { return atm; } [MethodImpl( MethodImplOptions.NoInlining )] set { atm = value; } }

		[DataAttribute( "international", DataSetType.Short )]
		[DataMember]
		public bool? International
		{ get { return international; } [MethodImpl( MethodImplOptions.NoInlining )] set { international = value; } }

		[DataAttribute( "in_store", DataSetType.Short )]
		[DataMember]
		public bool? InStore
		{ get { return inStore; } [MethodImpl( MethodImplOptions.NoInlining )] set { inStore = value; } }

		[DataAttribute( "online", DataSetType.Short )]
		[DataMember]
		public bool? Online
		{ get { return online; } [MethodImpl( MethodImplOptions.NoInlining )] set { online = value; } }

		[DataAttribute( "limit", DataSetType.Short )]
		[DataMember]
		public decimal? Limit
		{ get { return limit; } [MethodImpl( MethodImplOptions.NoInlining )] set { limit = value; } }

		#endregion
	}
}
