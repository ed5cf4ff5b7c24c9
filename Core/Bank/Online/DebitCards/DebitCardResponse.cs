/*
 * Response that returns a single DebitCard on top of Ack. The card is exposed to both
 * data-contract and Enterprise serialization, and its setter is protected internal.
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
	[DataContract( Namespace = "urn:bank:online:debitcards", Name = "AccountResponse" )]
	public class DebitCardResponse
	: Ack
	{
		#region Fields

		private DebitCard debitCard;

		#endregion

		#region Constructors

		[MethodImpl( MethodImplOptions.NoInlining )]
		public DebitCardResponse()
		{}

		#endregion

		#region Properties

		[DataMember]
		[DataProperty( "debit_card", DataSetType.Short, DataSetType.None )]
		public DebitCard DebitCard
		{ get { return debitCard; } [MethodImpl( MethodImplOptions.NoInlining )]
			protected internal set { debitCard = value; } }

		#endregion
	}
}
