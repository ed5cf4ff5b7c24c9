/*
 * Carries the single interest rate of a retirement account as a serializable feature object. The
 * rate is a non-nullable decimal that defaults to 0, so an unset rate cannot be told apart from a
 * real zero, and only code inside the assembly can set it.
 */
using System;
using System.Runtime.Serialization;
using Enterprise.Serialization;
using System.Runtime.CompilerServices;

namespace Bank.Online.Accounts.Features
{
	[DataRoot("ira")]
	[DataContract(Name = "IndividualRetirement", Namespace = "urn:bank:online:acounts:features")]
	public class IndividualRetirement : IAccountFeature
	{
		private Decimal _interestRate;
		
		[DataMember, DataAttribute("interest_rate", DataSetType.SelfClosed)]
		public Decimal InterestRate
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return this._interestRate; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal set { this._interestRate = value; }
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public IndividualRetirement() : base()
		{
		}
	}
}
