/*
 * Reports an interest-bearing deposit account's rate, its year-to-date earnings and its prior-year
 * earnings as a serializable feature object whose values only assembly code can set.
 */
using System;
using System.Runtime.Serialization;
using Enterprise.Serialization;
using System.Runtime.CompilerServices;

namespace Bank.Online.Accounts.Features
{
	[DataRoot("deposit_interest")]
	[DataContract(Name = "InterestBearingDeposits", Namespace = "urn:bank:online:acounts:features")]
	public class InterestBearingDeposits : IAccountFeature
	{
		private Decimal _rate;
		
		[DataMember, DataAttribute("rate", DataSetType.SelfClosed)]
		public Decimal Rate
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return this._rate; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal set { this._rate = value; }
		}
		
		/// <summary>
		/// Each of the three amounts is a non-nullable decimal, so an unset value reads as 0 and
		/// cannot be told apart from a real zero.
		/// </summary>
		private Decimal _earnedYtd;
		
		/// <summary>
		/// The serialized names here are camel-case ("earnedYtd", "earnedPriorYear"), unlike the
		/// snake-case names in the other feature classes, so readers of the output must use these
		/// exact spellings.
		/// </summary>
		[DataMember, DataAttribute("earnedYtd", DataSetType.SelfClosed)]
		public Decimal EarnedYearToDate
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return this._earnedYtd; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal set { this._earnedYtd = value; }
		}
		
		private Decimal _earnedPriorYear;
		
		[DataMember, DataAttribute("earnedPriorYear", DataSetType.SelfClosed)]
		public Decimal EarnedPriorYear
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return this._earnedPriorYear; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal set { this._earnedPriorYear = value; }
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public InterestBearingDeposits() : base()
		{
		}
	}
}
