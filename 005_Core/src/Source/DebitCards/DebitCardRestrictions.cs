#region Using Directives

using System.Runtime.CompilerServices;

using Enterprise.Serialization;
using Enterprise.ServiceModel;

#endregion

namespace Bank.Online.DebitCards
{
	#region DebitCardRestrictions

	[DataRoot( "restrictions" )]
	public class DebitCardRestrictions : IDebitCardRestrictions
	{
		#region Fields

		private bool? all;
		private bool? atm;
		private bool? international;
		private bool? inStore;
		private bool? online;
		private decimal? limit;

		#endregion

		#region Constructors

		[MethodImpl( MethodImplOptions.NoInlining )]
		public DebitCardRestrictions()
		{}

		#endregion

		#region Properties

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
	#endregion

	#region DebitCardRestrictionsAnomaly

	[DataRoot( "anomaly" )]
	public class DebitCardRestrictionsAnomaly : AnomalyDictionary, IDebitCardRestrictions
	{
		#region Constructors

		[MethodImpl( MethodImplOptions.NoInlining )]
		public DebitCardRestrictionsAnomaly()
		{}

		#endregion

		#region Properties

		public bool? All
		{ [MethodImpl( MethodImplOptions.NoInlining )]
			get; }

		public bool? ATM
		{ [MethodImpl( MethodImplOptions.NoInlining )]
			get; }

		public bool? International
		{ [MethodImpl( MethodImplOptions.NoInlining )]
			get; }

		public bool? InStore
		{ [MethodImpl( MethodImplOptions.NoInlining )]
			get; }

		public bool? Online
		{ [MethodImpl( MethodImplOptions.NoInlining )]
			get; }

		public decimal? Limit
		{ [MethodImpl( MethodImplOptions.NoInlining )]
			get; }

		#endregion
	}
	#endregion
}
