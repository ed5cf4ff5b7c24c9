/*
 * Holds one offering returned by the remittance service, with each property mapped through
 * Enterprise.Serialization attributes to a named value under an "offering" root. Scalar values use
 * DataAttribute with DataSetType.Read only. The four nested fee and tax groups use DataProperty
 * with both Read and Write and are typed as TransactionFees and TransactionTaxes. No constructor
 * is declared, so those groups stay null until they are assigned. The setters only store values,
 * with no checks and no derived totals.
 */
using System;
using Enterprise.Serialization;

namespace Bank.Online.WesternUnion
{
	/// <summary>
	/// Provides an object model for a service offering model returned by the remittance service.
	/// </summary>

	[DataRoot("offering")]

	public class ServiceOffering
	{
		#region Fields

		private string reference;
		private string code;
		private string name;
		/// <summary>
		/// Non-nullable, unlike several of the amounts below, so an offering whose rate is never
		/// assigned reads 0 rather than null, and a caller cannot tell a missing rate from a zero
		/// rate.
		/// </summary>
		private decimal exchangeRate;
		/// <summary>
		/// Nullable, so it has three states: true, false, or null when no value was set.
		/// </summary>
		private bool? fixedOnSend;
		private decimal principalAmount;
		/// <summary>
		/// Promotion, gross and total-to-receiver amounts are nullable, while principal and payout
		/// amounts are not; code that sums them must handle null for the first group only.
		/// </summary>
		private decimal? promotionDiscount;
		private decimal? grossAmount;
		private decimal payoutAmount;
		private decimal? totalToReceiver;
		private string payoutMethod;
		/// <summary>
		/// The fee and tax groups are held by reference; a setter stores the instance it is given,
		/// so a later change to that instance, such as its Clear method, shows through this
		/// offering too.
		/// </summary>
		private TransactionFees originatorFees;
		private TransactionTaxes originatorTaxes;
		private TransactionFees destinationFees;
		private TransactionTaxes destinationTaxes;
		/// <summary>
		/// Carries no zone of its own from this class; the zone is kept as a separate string in
		/// pickupTimezone, and nothing here combines the two.
		/// </summary>
		private DateTime? availableForPickup;
		private string pickupTimezone;

		#endregion

		#region Constructors


		#endregion

		#region Properties


		[DataAttribute("reference", DataSetType.Read)]
		public string Reference

		{
			get { return reference; }
			set
			{
				reference = value;
			}
		}

		[DataAttribute("code", DataSetType.Read)]
		public string Code
		{
			get { return code; }
			set
			{
				code = value;
			}
		}

		[DataAttribute("name", DataSetType.Read)]
		public string Name
		{
			get { return name; }
			set
			{
				name = value;
			}
		}

		[DataAttribute("exchange_rate", DataSetType.Read)]
		public decimal ExchangeRate
		{
			get { return exchangeRate; }
			set
			{
				exchangeRate = value;
			}
		}

		[DataAttribute("fixed_on_send", DataSetType.Read)]
		public bool? IsFixedOnSend
		{
			get { return fixedOnSend; }
			set
			{
				fixedOnSend = value;
			}
		}

		[DataAttribute("principal_amount", DataSetType.Read)]
		public decimal PrincipalAmount
		{
			get { return principalAmount; }
			set
			{
				principalAmount = value;
			}
		}

		[DataAttribute("promotion_discount", DataSetType.Read)]
		public decimal? PromotionDiscount
		{
			get { return promotionDiscount; }
			set
			{
				promotionDiscount = value;
			}
		}

		[DataAttribute("gross_amount", DataSetType.Read)]
		public decimal? GrossAmount
		{
			get { return grossAmount; }
			set
			{
				grossAmount = value;
			}
		}

		[DataAttribute("payout_amount", DataSetType.Read)]
		public decimal PayoutAmount
		{
			get { return payoutAmount; }
			set
			{
				payoutAmount = value;
			}
		}

		[DataAttribute("total_to_receiver", DataSetType.Read)]
		public decimal? TotalToReceiver
		{
			get { return totalToReceiver; }
			set
			{
				totalToReceiver = value;
			}
		}

		[DataAttribute("payout_method", DataSetType.Read)]
		public string PayoutMethod
		{
			get { return payoutMethod; }
			set
			{
				payoutMethod = value;
			}
		}

		[DataProperty("originator_fees", DataSetType.Read, DataSetType.Write)]
		public TransactionFees OriginatorFees
		{
			get { return originatorFees; }
			set
			{
				originatorFees = value;
			}
		}

		[DataProperty("originator_taxes", DataSetType.Read, DataSetType.Write)]
		public TransactionTaxes OriginatorTaxes
		{
			get { return originatorTaxes; }
			set
			{
				originatorTaxes = value;
			}
		}

		[DataProperty("destination_fees", DataSetType.Read, DataSetType.Write)]
		public TransactionFees DestinationFees
		{
			get { return destinationFees; }
			set
			{
				destinationFees = value;
			}
		}

		[DataProperty("destination_taxes", DataSetType.Read, DataSetType.Write)]
		public TransactionTaxes DestinationTaxes
		{
			get { return destinationTaxes; }
			set
			{
				destinationTaxes = value;
			}
		}

		[DataAttribute("available_for_pickup", DataSetType.Read)]
		public DateTime? AvailableForPickup
		{
			get { return availableForPickup; }
			set
			{
				availableForPickup = value;
			}
		}

		[DataAttribute("pickup_timezone", DataSetType.Read)]
		public string PickupTimezone
		{
			get { return pickupTimezone; }
			set
			{
				pickupTimezone = value;
			}
		}

		#endregion
	}
}
