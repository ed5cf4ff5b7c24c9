/*
 * Two types implement IDebitCardRestrictions: a settable set of card restrictions and an anomaly
 * variant built on AnomalyDictionary. DebitCardRestrictions stores five nullable switches and a
 * nullable decimal limit. Each has a public setter and is mapped as an attribute of the
 * restrictions root. DebitCardRestrictionsAnomaly exposes the same six names as get-only auto
 * properties that no code here assigns, so each reads null.
 */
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

		/// <summary>
		/// Null means the restriction is not stated, so readers must handle false and null apart.
		/// </summary>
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
		{ get { return all; } [MethodImpl( MethodImplOptions.NoInlining )] set { all = value; } }

		[DataAttribute( "atm", DataSetType.Short )]
		public bool? ATM
		{ get { return atm; } [MethodImpl( MethodImplOptions.NoInlining )] set { atm = value; } }

		[DataAttribute( "international", DataSetType.Short )]
		public bool? International
		{ get { return international; } [MethodImpl( MethodImplOptions.NoInlining )] set { international = value; } }

		[DataAttribute( "in_store", DataSetType.Short )]
		public bool? InStore
		{ get { return inStore; } [MethodImpl( MethodImplOptions.NoInlining )] set { inStore = value; } }

		[DataAttribute( "online", DataSetType.Short )]
		public bool? Online
		{ get { return online; } [MethodImpl( MethodImplOptions.NoInlining )] set { online = value; } }

		[DataAttribute( "limit", DataSetType.Short )]
		public decimal? Limit
		{ get { return limit; } [MethodImpl( MethodImplOptions.NoInlining )] set { limit = value; } }

		#endregion
	}
	#endregion

	#region DebitCardRestrictionsAnomaly

	/// <summary>
	/// Gets its members from both AnomalyDictionary and the interface. The properties declared here
	/// carry no mapping attribute, unlike those of DebitCardRestrictions.
	/// </summary>
	[DataRoot( "anomaly" )]
	public class DebitCardRestrictionsAnomaly : AnomalyDictionary, IDebitCardRestrictions
	{
		#region Constructors

		[MethodImpl( MethodImplOptions.NoInlining )]
		public DebitCardRestrictionsAnomaly()
		{}

		#endregion

		#region Properties

		/// <summary>
		/// A get-only auto property can be set only in a constructor or an initializer. The
		/// constructor is empty and there is no initializer, so this stays null on every instance.
		/// The same holds for the five properties below.
		/// </summary>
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
