/*
 * Response pairing a debit card management profile with the list of debit cards, added to what Ack
 * supplies. Both are mapped for the Enterprise serializer, but only DebitCards is a DataMember.
 */
#region Using Directives

using System.Runtime.CompilerServices;
using System.Runtime.Serialization;

using Enterprise.Serialization;
using Enterprise.ServiceModel;

#endregion

namespace Bank.Online.DebitCards
{
	[DataRoot( "response" )]
	[DataContract( Namespace = "urn:bank:online:debitcards", Name = "DebitCardSummaryResponse" )]
	public class DebitCardSummaryResponse
	: Ack
	{
		#region Fields

		private DebitCardManagementProfile profile;
		private DebitCardCollection debitCards;

		#endregion

		#region Constructors

		[MethodImpl( MethodImplOptions.NoInlining )]
		public DebitCardSummaryResponse()
		{}

		#endregion

		#region Properties

		/// <summary>
		/// Without DataMember, data-contract serialization leaves Profile out, so a contract client
		/// never sees it. Its setter is also public, unlike that of DebitCards.
		/// </summary>
		[DataProperty( "profile", DataSetType.Short, DataSetType.None )]
		public DebitCardManagementProfile Profile
		{ get { return profile; } [MethodImpl( MethodImplOptions.NoInlining )]
			set { profile = value; } }

		[DataProperty( "debit_cards", DataSetType.Short, DataSetType.None )]
		[DataMember]
		public DebitCardCollection DebitCards
		{ get { return debitCards; } [MethodImpl( MethodImplOptions.NoInlining )]
			protected internal set { debitCards = value; } }

		#endregion
	}
}
