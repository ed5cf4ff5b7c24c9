/*
 * Describes a credit line: an optional rate, a credit limit, optional year-to-date accrued
 * interest, and five PaymentOccurrence values for the next, late-charge, past-due, last and payoff
 * payments. The scalar values are marked with DataAttribute and SelfClosed, while each
 * PaymentOccurrence uses DataProperty with Detailed and Text, so the nested objects are described
 * differently from the numbers. Every setter is internal.
 */
using System;
using System.Runtime.Serialization;
using Enterprise.Serialization;
using System.Runtime.CompilerServices;
using Bank.Online.Scheduling;

namespace Bank.Online.Accounts.Features
{
	[DataRoot("line_of_credit")]
	[DataContract(Name = "LineOfCredit", Namespace = "urn:bank:online:acounts:features")]
	public class LineOfCredit : IAccountFeature
	{
		/// <summary>
		/// Nullable, unlike the rates in the other feature classes, so a line without a set rate
		/// yields null instead of 0.
		/// </summary>
		private Decimal? _rate;
		
		[DataMember, DataAttribute("rate", DataSetType.SelfClosed)]
		public Decimal? Rate
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return this._rate; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal set { this._rate = value; }
		}
		
		/// <summary>
		/// Non-nullable, so a limit that was never set reads as 0.
		/// </summary>
		private Decimal _creditLimit;
		
		[DataMember, DataAttribute("limit", DataSetType.SelfClosed)]
		public Decimal CreditLimit
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return this._creditLimit; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal set { this._creditLimit = value; }
		}
		
		/// <summary>
		/// Each PaymentOccurrence field starts null and stays null until assembly code assigns it,
		/// so readers must check for null before dereferencing it.
		/// </summary>
		private PaymentOccurrence _nextPayment;
		
		[DataMember, DataProperty("next_payment", DataSetType.Detailed, DataGetType.Text)]
		public PaymentOccurrence NextPayment
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return this._nextPayment; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal set { this._nextPayment = value; }
		}
		
		private PaymentOccurrence _lateCharges;
		
		[DataMember, DataProperty("late_charges", DataSetType.Detailed, DataGetType.Text)]
		public PaymentOccurrence LateCharges
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return this._lateCharges; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal set { this._lateCharges = value; }
		}
		
		private PaymentOccurrence _pastDue;
		
		[DataMember, DataProperty("past_due", DataSetType.Detailed, DataGetType.Text)]
		public PaymentOccurrence PastDue
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return this._pastDue; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal set { this._pastDue = value; }
		}
		
		private PaymentOccurrence _lastPayment;
		
		[DataMember, DataProperty("last_payment", DataSetType.Detailed, DataGetType.Text)]
		public PaymentOccurrence LastPayment
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return this._lastPayment; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal set { this._lastPayment = value; }
		}
		
		private PaymentOccurrence _payOff;
		
		[DataMember, DataProperty("pay_off", DataSetType.Detailed, DataGetType.Text)]
		public PaymentOccurrence PayOff
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return this._payOff; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal set { this._payOff = value; }
		}
		
		/// <summary>
		/// Nullable like Rate, so accrued interest can be absent rather than reported as 0.
		/// </summary>
		private Decimal? _interestAccruedThisYear;
		
		[DataMember, DataAttribute("interest_accrued_ytd", DataSetType.SelfClosed)]
		public Decimal? InterestAccruedThisYear
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return this._interestAccruedThisYear; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal set { this._interestAccruedThisYear = value; }
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public LineOfCredit() : base()
		{
		}
	}
}
