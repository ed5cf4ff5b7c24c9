/*
 * Describes an account's statement settings: a cycle string, the current delivery option, the
 * delivery option the account is eligible for, and flags for paperless delivery and paperless
 * eligibility. Each value sits in its own field behind a protected internal setter, and the values
 * are not checked against one another.
 */
using System;
using System.Runtime.CompilerServices;
using Enterprise.Serialization;

namespace Bank.Online.Accounts.Statements
{
	[DataRoot("statements")]
	public class StatementSettings
	{
		/// <summary>
		/// Free text that is not validated here, and null until it is set.
		/// </summary>
		private String _cycle;
		
		[DataProperty("cycle", DataSetType.SelfClosed, DataGetType.Text)]
		public String Cycle
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return this._cycle; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			protected internal set { this._cycle = value; }
		}
		
		/// <summary>
		/// Delivery and Eligibility both use StatementDeliveryOptions and start at the enum's zero
		/// value, so an unset setting cannot be told apart from that member.
		/// </summary>
		private StatementDeliveryOptions _deliveryOption;
		
		[DataProperty("delivery", DataSetType.SelfClosed, DataGetType.Text)]
		public StatementDeliveryOptions Delivery
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return this._deliveryOption; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			protected internal set { this._deliveryOption = value; }
		}
		
		private StatementDeliveryOptions _eligibilityDeliveryOption;
		
		[DataProperty("eligibility", DataSetType.SelfClosed, DataGetType.Text)]
		public StatementDeliveryOptions Eligibility
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return this._eligibilityDeliveryOption; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			protected internal set { this._eligibilityDeliveryOption = value; }
		}
		
		/// <summary>
		/// Paperless and PaperlessEligible are separate booleans, and nothing here stops Paperless
		/// from being true while PaperlessEligible is false.
		/// </summary>
		private Boolean _paperless;
		
		[DataProperty("paperless", DataSetType.SelfClosed, DataGetType.Text)]
		public Boolean Paperless
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return this._paperless; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			protected internal set { this._paperless = value; }
		}
		
		private Boolean _isPaperlessEligible;
		
		[DataProperty("paperless_eligible", DataSetType.SelfClosed, DataGetType.Text)]
		public Boolean PaperlessEligible
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return this._isPaperlessEligible; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			protected internal set { this._isPaperlessEligible = value; }
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public StatementSettings() : base()
		{
		}
	}
}
